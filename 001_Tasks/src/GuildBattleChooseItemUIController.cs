/*
 * Renders one guild battle entry card and turns its button clicks into events. SetBattleItemInfo
 * stores the server-side guild instance info and the client instance info, then hides the action
 * widgets. It then turns some of them back on, based on the instance status, its progress and the
 * player's guild title. Each button click raises a matching public event that carries the
 * controller, so subscribers can read the stored instance fields. ClearContext drops all
 * subscribers.
 */
using System;
using System.Collections.Generic;
using Quaterex.ProjectM.Config;
using Quaterex.ProjectM.Core;
using Quaterex.ProjectM.LogicData;
using Quaterex.ProjectM.Protocol;
using UnityEngine;

public class GuildBattleChooseItemUIController : UIControllerBase
{
    /// <summary>
    /// Progress is counted so that 10000 means complete: 2500 becomes 0.25 and shows as 25.
    /// </summary>
    private const int MaxProgressPercent = 10000;
    [HideInInspector]
    public ProGuildInstanceInfo mProGuildInstanceInfo;
    [HideInInspector]
    public Quaterex.ProjectM.ClientLogicData.ClientPveInstanceInfo mClientPveInstanceInfo;

    [AutoBind] public UIButton ResetBattle_ResetUIButton;
    [AutoBind] public UIButton ResetBattle_GoToUIButton;
    [AutoBind] public UIProgressBar ResetJinDuTiao;
    [AutoBind] public UILabel ResetJinDuTiaoValue;
    [AutoBind] public UIButton GoToBattleUIButton;
    [AutoBind] public UIProgressBar GoToJinDuTiao;
    [AutoBind] public UILabel GoToJinDuTiaoValue;
    [AutoBind] public UIButton UnlockBattleUIButton;
    [AutoBind] public UIButton PrizeItemButton;
    [AutoBind] public UISprite Image;
    [AutoBind] public UILabel LevelNameLabel;
    [AutoBind] public UILabel UnLockMessage;

    public event System.Action<GuildBattleChooseItemUIController> EventOnResetBattle_ResetUIButtonClick;
    public event System.Action<GuildBattleChooseItemUIController> EventOnResetBattle_GoToUIButtonClick;
    public event System.Action<GuildBattleChooseItemUIController> EventOnGoToBattleUIButtonClick;
    public event System.Action<GuildBattleChooseItemUIController> EventOnUnlockBattleUIButtonClick;
    public event System.Action<GuildBattleChooseItemUIController> EventOnPrizeItemButtonClick;
    

    /// <summary>
    /// Attaches one NGUI click listener per button, so the bound button references must already be
    /// set when Awake runs.
    /// </summary>
    public void Awake()
    {
        UIEventListener.Get(ResetBattle_ResetUIButton.gameObject).onClick += OnResetBattle_ResetUIButtonClick;
        UIEventListener.Get(ResetBattle_GoToUIButton.gameObject).onClick += OnResetBattle_GoToUIButtonClick;
        UIEventListener.Get(GoToBattleUIButton.gameObject).onClick += OnGoToBattleUIButtonClick;
        UIEventListener.Get(UnlockBattleUIButton.gameObject).onClick += OnUnlockBattleUIButtonClick;
        UIEventListener.Get(PrizeItemButton.gameObject).onClick += OnPrizeItemButtonClick;
    }

    /// <summary>
    /// Unsubscribes everyone, so a reused card does not call the handlers of its previous owner.
    /// </summary>
    public void AutoEventClearContext()
    {
        EventOnResetBattle_ResetUIButtonClick = null;
        EventOnResetBattle_GoToUIButtonClick = null;
        EventOnGoToBattleUIButtonClick = null;
        EventOnUnlockBattleUIButtonClick = null;
        EventOnPrizeItemButtonClick = null;
    }

    /// <summary>
    /// Each click handler ignores the clicked object and raises its event with this controller,
    /// doing nothing when there is no subscriber.
    /// </summary>
    private void OnResetBattle_ResetUIButtonClick(GameObject go)
    {
        if (EventOnResetBattle_ResetUIButtonClick != null)
        {
            EventOnResetBattle_ResetUIButtonClick(this);
        }
    }

    private void OnResetBattle_GoToUIButtonClick(GameObject go)
    {
        if (EventOnResetBattle_GoToUIButtonClick != null)
        {
            EventOnResetBattle_GoToUIButtonClick(this);
        }
    }

    private void OnGoToBattleUIButtonClick(GameObject go)
    {
        if (EventOnGoToBattleUIButtonClick != null)
        {
            EventOnGoToBattleUIButtonClick(this);
        }
    }

    private void OnUnlockBattleUIButtonClick(GameObject go)
    {
        if (EventOnUnlockBattleUIButtonClick != null)
        {
            EventOnUnlockBattleUIButtonClick(this);
        }
    }

    private void OnPrizeItemButtonClick(GameObject go)
    {
        if (EventOnPrizeItemButtonClick != null)
        {
            EventOnPrizeItemButtonClick(this);
        }
    }
    

    public override void ClearContext()
    {
        // Events are cleared before the base context is cleared.
        AutoEventClearContext();
        base.ClearContext();
    }
    
    internal void SetBattleItemInfo(ProGuildInstanceInfo proGuildInstanceInfo, KeyValuePair<int, Quaterex.ProjectM.ClientLogicData.ClientPveInstanceInfo> instanceInfo, Dictionary<string, SpriteInfo> spriteDict)
    {
        // The card may be reused for another instance, so every call overwrites the stored info
        // before any widgets are set.
        mProGuildInstanceInfo = proGuildInstanceInfo;
        mClientPveInstanceInfo = instanceInfo.Value;
        
        // Each branch below only switches on what it needs, so the card is reset first.
        HideBattleStats();
        // A null server info is treated as locked.
        if(proGuildInstanceInfo == null || proGuildInstanceInfo.Status == (int)GuildInstanceStatus.GuildInstanceStatus_Lock || proGuildInstanceInfo.Status == (int)GuildInstanceStatus.GuildInstanceStatus_Close)
        {
            // The dictionary indexer throws KeyNotFoundException if the picture path has no sprite
            // entry.
            Image.atlas = spriteDict[instanceInfo.Value.LockPicturePath].atlas;
            Image.spriteName = spriteDict[instanceInfo.Value.LockPicturePath].spriteName;
            // CEO or VP titles get the unlock button; other members get the go-to button with its
            // progress bar hidden.
            if (GameClient.instance.playerContext.GuildCtx.guildTitle == GuildTitle.GuildTitle_CEO || GameClient.instance.playerContext.GuildCtx.guildTitle == GuildTitle.GuildTitle_VP)
            {
                UnlockBattleUIButton.gameObject.SetActive(true);
            }
            else
            {
                GoToBattleUIButton.gameObject.SetActive(true);
                GoToJinDuTiao.gameObject.SetActive(false);
            }

            // A closed instance hides the message, while a locked or null one shows the required
            // guild level.
            if (proGuildInstanceInfo != null && proGuildInstanceInfo.Status == (int)GuildInstanceStatus.GuildInstanceStatus_Close)
            {
                UnLockMessage.gameObject.SetActive(false);
            }
            else
            {
                UnLockMessage.gameObject.SetActive(true);
                // Uses a localized template, falling back to the given default, and fills {0} with
                // the unlock guild level.
                UnLockMessage.text = String.Format(LogicDataHelper.ConfigDataLoader.GetStringTableInfo("GuildPveNeedGuildLevel", "GuildPveNeedGuildLevel {0}").Value, instanceInfo.Value.ConfPveInstanceInfo.UnlockInstanceGuildLevel.ToString());
            }
        }
        else
        {
            // Float division, then truncation: 7550 gives 0.755, and (int)75.5 shows as 75.
            var percent = proGuildInstanceInfo.ProgressPercent / (float)MaxProgressPercent;
            ResetJinDuTiao.value = percent;
            ResetJinDuTiaoValue.text = ((int)(percent * 100)).ToString();
            GoToJinDuTiao.value = percent;
            GoToJinDuTiaoValue.text = ((int) (percent * 100)).ToString();

            // At 10000 or more the instance is finished, and officers are offered a reset instead
            // of the plain go-to button.
            if (proGuildInstanceInfo.ProgressPercent >= MaxProgressPercent)
            {
                ResetBattle_GoToUIButton.gameObject.SetActive(true);
                
                if(GameClient.instance.playerContext.GuildCtx.guildTitle == GuildTitle.GuildTitle_CEO || GameClient.instance.playerContext.GuildCtx.guildTitle == GuildTitle.GuildTitle_VP)
                {
                    // Activating the parent shows the whole reset group that HideBattleStats hid
                    // through the same parent.
                    ResetBattle_ResetUIButton.transform.parent.gameObject.SetActive(true);
                }
                else
                {
                    GoToBattleUIButton.gameObject.SetActive(true);
                    GoToJinDuTiao.gameObject.SetActive(true);
                }
            }
            else
            {
                GoToBattleUIButton.gameObject.SetActive(true);
                GoToJinDuTiao.gameObject.SetActive(true);
            }

            // The prize button appears only when the instance has pass rewards.
            if(proGuildInstanceInfo.PassRewardList.Count > 0)
            {
                PrizeItemButton.gameObject.SetActive(true);
            }
            
            Image.atlas = spriteDict[instanceInfo.Value.PicturePath].atlas;
            Image.spriteName = spriteDict[instanceInfo.Value.PicturePath].spriteName;
        }

        // The name is set in both branches.
        LevelNameLabel.text = instanceInfo.Value.InstanceName;
    }

    private void HideBattleStats()
    {
        // Hides the whole reset group through its parent object, which is the same object the
        // finished branch turns back on.
        ResetBattle_ResetUIButton.transform.parent.gameObject.SetActive(false);
        GoToBattleUIButton.gameObject.SetActive(false);
        UnlockBattleUIButton.gameObject.SetActive(false);
        PrizeItemButton.gameObject.SetActive(false);
        UnLockMessage.gameObject.SetActive(false);
    }
}
