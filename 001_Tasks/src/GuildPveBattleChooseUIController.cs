/*
 * Builds and refreshes the guild PvE instance selection panel. It walks the player's client
 * instance dictionary, keeps only guild instances, and makes a placeholder status record when the
 * server has none. It then shows a row for each instance the guild is at most one level short of
 * unlocking. Rows come from a pool of free and used lists, so a refresh deactivates and reuses
 * rows instead of destroying them. Clicks on the panel and on each row are forwarded outward
 * through C# events, which ClearContext nulls. InitGuildPveBattleChoose caches the player context,
 * fills the list and plays the opening scale tween, while UpdatePveBattleChoose can be called
 * alone to rebuild the rows.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Quaterex.ProjectM.Config;
using Quaterex.ProjectM.Core;
using Quaterex.ProjectM.Protocol;
using Quaterex.ProjectM.ClientLogicData;

public class GuildPveBattleChooseUIController : UIControllerBase
{
    /// <summary>
    /// Set only in InitGuildPveBattleChoose; the refresh code reads
    /// GameClient.instance.playerContext directly instead of this field.
    /// </summary>
    PlayerContext _playerContext;

    [AutoBind]
    public UIButton CloseButton;
    [AutoBind]
    public UIButton ExplainButton;
    [AutoBind]
    public UIButton ExplainRootCloseButton;
    [AutoBind]
    public GuildBattleChooseItemUIController BattleChooseItem;

    [AutoBind]
    public GameObject GuildPveExplainRoot;

    //自动回收池
    List<UIControllerBase> ItemFreeList = new List<UIControllerBase>();
    /// <summary>
    /// Rows currently shown. FreeAllItem moves every entry to ItemFreeList, and AllocateListItem
    /// takes from the front of the free list before it instantiates a new child.
    /// </summary>
    List<UIControllerBase> ItemUsedList = new List<UIControllerBase>();

    #region 各种event
    public event Action<GuildPveBattleChooseUIController> EventOnCloseButtonClick; 
    public event Action<GuildPveBattleChooseUIController> EventOnExplainButtonClick;
    public event Action<GuildPveBattleChooseUIController> EventOnExplainRootCloseButtonClick;
    public event Action<GuildBattleChooseItemUIController> EventOnBattleChooseItem_GotoButtonClick;
    public event Action<GuildBattleChooseItemUIController> EventOnBattleChooseItem_PrizeItemButtonClick;
    public event Action<GuildBattleChooseItemUIController> EventOnBattleChooseItem_ReseButtonClick;
    public event Action<GuildBattleChooseItemUIController> EventOnBattleChooseItem_UnlockButtonClick;

    #endregion
    
    /// <summary>
    /// Binds the three panel buttons once; each handler raises its event only when something has
    /// subscribed.
    /// </summary>
    public void Awake()
    {
        UIEventListener.Get(CloseButton.gameObject).onClick += OnCloseButtonClick;
        UIEventListener.Get(ExplainButton.gameObject).onClick += OnExplainButtonClick;
        UIEventListener.Get(ExplainRootCloseButton.gameObject).onClick += OnExplainRootCloseButtonClick;
    }

    /// <summary>
    /// Clears only the three panel-button events; ClearContext additionally clears the four
    /// row-forwarding events.
    /// </summary>
    public void AutoEventClearContext()
    {
        EventOnCloseButtonClick = null;
        EventOnExplainButtonClick = null;
        EventOnExplainRootCloseButtonClick = null;
    }

    private void OnCloseButtonClick(GameObject go)
    {
        if (EventOnCloseButtonClick != null)
        {
            EventOnCloseButtonClick(this);
        }
    }

    private void OnExplainButtonClick(GameObject go)
    {
        if (EventOnExplainButtonClick != null)
        {
            EventOnExplainButtonClick(this);
        }
    }
    private void OnExplainRootCloseButtonClick(GameObject go)
    {
        if (EventOnExplainRootCloseButtonClick != null)
        {
            EventOnExplainRootCloseButtonClick(this);
        }
    }
    public override void ClearContext()
    {
        AutoEventClearContext();
        EventOnBattleChooseItem_GotoButtonClick = null;
        EventOnBattleChooseItem_PrizeItemButtonClick = null;
        EventOnBattleChooseItem_ReseButtonClick = null;
        EventOnBattleChooseItem_UnlockButtonClick = null;
        // Base cleanup runs after this panel's own events are dropped.
        base.ClearContext();
    }

    internal void InitGuildPveBattleChoose(Dictionary<string, SpriteInfo> spriteDict)
    {
        _playerContext = GameClient.instance.playerContext;
        UpdatePveBattleChoose(spriteDict);
        // The scale tween starts only after the rows have been built, so the panel opens with its
        // content already filled.
        transform.GetComponent<TweenScale>().PlayForward();
    }
    
    internal void UpdatePveBattleChoose(Dictionary<string, SpriteInfo> spriteDict)
    {
        //清空item Unity物体结构
        FreeAllItem<GuildBattleChooseItemUIController>();
        //表中活动的LOOP
        foreach (KeyValuePair<int, ClientPveInstanceInfo> data in GameClient.instance.playerContext.clientInstanceDict)
        {
            // A value of 0 marks an instance outside the guild set, and it gets no row.
            if (data.Value.ConfPveInstanceInfo.IsInGuildInstance == 0)
            {
                continue;
            }
            ProGuildInstanceInfo guildInstanceInfo = GameClient.instance.playerContext.GetGuildInstanceInfoForInstanceID(data.Value.InstanceId);
            if (guildInstanceInfo==null)
            {
                guildInstanceInfo = new ProGuildInstanceInfo();
                guildInstanceInfo.InstanceId = data.Value.InstanceId;
                // If the guild level meets the unlock level, the status is Close, otherwise Lock.
                // For example, with an unlock level of 5, guild level 5 gives Close and guild
                // level 4 gives Lock.
                if (GameClient.instance.playerContext.GuildCtx.proGuildDetailInfo.Level >= data.Value.ConfPveInstanceInfo.UnlockInstanceGuildLevel)
                {
                    guildInstanceInfo.Status = (int)GuildInstanceStatus.GuildInstanceStatus_Close;
                }
                else
                {
                    guildInstanceInfo.Status = (int)GuildInstanceStatus.GuildInstanceStatus_Lock;
                }
                ProGuildInstanceLevelInfo levelInfo = new ProGuildInstanceLevelInfo();
                // Adds one level entry with a fixed id and zero progress and run, so the row has a
                // level record to show.
                levelInfo.LevelId = 1011;
                levelInfo.ProgressPercent = 0;
                levelInfo.CurrentRun = 0;
                guildInstanceInfo.LevelInfo.Add(levelInfo);
            }
            // Allows one level of look-ahead. With an unlock level of 5, guild level 4 passes
            // (4+1>=5) and shows as a locked row, while guild level 3 gets no row.
            if (GameClient.instance.playerContext.GuildCtx.proGuildDetailInfo.Level+1 >= data.Value.ConfPveInstanceInfo.UnlockInstanceGuildLevel)
            {
                GuildBattleChooseItemUIController battleItem = AllocateListItem<GuildBattleChooseItemUIController>(BattleChooseItem.gameObject, BattleChooseItem.transform.parent.gameObject);
                battleItem.SetBattleItemInfo(guildInstanceInfo, data,spriteDict);
                battleItem.EventOnGoToBattleUIButtonClick += guildBattleChooseItemUIController_EventOnGoToBattleClick;
                // The plain go-to button and the reset panel's go-to button share one handler, so
                // both raise EventOnBattleChooseItem_GotoButtonClick.
                battleItem.EventOnResetBattle_GoToUIButtonClick += guildBattleChooseItemUIController_EventOnGoToBattleClick;
                battleItem.EventOnPrizeItemButtonClick += guildBattleChooseItemUIController_EventOnPrizeItemButtonClick;
                battleItem.EventOnResetBattle_ResetUIButtonClick += guildBattleChooseItemUIController_EventOnResetBattleClick;
                battleItem.EventOnUnlockBattleUIButtonClick += guildBattleChooseItemUIController_EventOnUnlockBattleClick;
            }
        }
    }
    /// <summary>
    /// Unlock and reset clicks both route through UnLockOrRsetGuildPveBattleImp, so subscribers
    /// receive the same event for either button.
    /// </summary>
    void guildBattleChooseItemUIController_EventOnUnlockBattleClick(GuildBattleChooseItemUIController itemUIController)
    {
        UnLockOrRsetGuildPveBattleImp(itemUIController);
    }
    void guildBattleChooseItemUIController_EventOnResetBattleClick(GuildBattleChooseItemUIController itemUIController)
    {
        UnLockOrRsetGuildPveBattleImp(itemUIController);
    }
    void guildBattleChooseItemUIController_EventOnPrizeItemButtonClick(GuildBattleChooseItemUIController itemUIController)
    {
        if (EventOnBattleChooseItem_PrizeItemButtonClick != null)
        {
            EventOnBattleChooseItem_PrizeItemButtonClick(itemUIController);
        }
    }

    void guildBattleChooseItemUIController_EventOnGoToBattleClick(GuildBattleChooseItemUIController itemUIController)
    {
        if (EventOnBattleChooseItem_GotoButtonClick != null)
        {
            EventOnBattleChooseItem_GotoButtonClick(itemUIController);
        }
    }

    /// <summary>
    /// Raises EventOnBattleChooseItem_ReseButtonClick with the clicked row, which lets the
    /// subscriber tell the instances apart.
    /// </summary>
    void UnLockOrRsetGuildPveBattleImp(GuildBattleChooseItemUIController itemUIController)
    {
        if (EventOnBattleChooseItem_ReseButtonClick != null)
        {
            EventOnBattleChooseItem_ReseButtonClick(itemUIController);
        }
    }

    internal void ShowExplain()
    {
        GuildPveExplainRoot.SetActive(true);
    }

    internal void HideExplain()
    {
        GuildPveExplainRoot.SetActive(false);
    }

    #region ListItem回收池系统
    /// <summary>
    /// Reuses the oldest free row when there is one, otherwise instantiates the prefab under
    /// parent. Either way the row is recorded as used and activated before it is returned.
    /// </summary>
    public T_UICtrl AllocateListItem<T_UICtrl>(GameObject prefab, GameObject parent) where T_UICtrl : UIControllerBase
    {
        T_UICtrl ctrl;
        if (ItemFreeList.Count > 0)
        {
            // The as cast yields null if the pooled entry is not a T_UICtrl.
            ctrl = ItemFreeList[0] as T_UICtrl;
            ItemUsedList.Add(ItemFreeList[0]);
            ItemFreeList.RemoveAt(0);
        }
        else
        {
            // NGUITools.AddChild instantiates the prefab as a child of parent.
            GameObject go = NGUITools.AddChild(parent, prefab);
            ctrl = go.GetComponent<T_UICtrl>();
            ItemUsedList.Add(ctrl);
        }

        ctrl.gameObject.SetActive(true);
        return ctrl;
    }

    /// <summary>
    /// Returns a single row to the pool. Unlike FreeAllItem, it does not call ClearContext on the
    /// row.
    /// </summary>
    public void FreeListItem<T_UICtrl>(T_UICtrl uiCtrl) where T_UICtrl : UIControllerBase
    {
        ItemUsedList.Remove(uiCtrl);
        ItemFreeList.Add(uiCtrl);
        uiCtrl.gameObject.SetActive(false);
    }

    /// <summary>
    /// Frees every used row whatever T_UICtrl is, calling ClearContext on each before it is
    /// deactivated.
    /// </summary>
    public void FreeAllItem<T_UICtrl>() where T_UICtrl : UIControllerBase
    {
        foreach (var item in ItemUsedList)
        {
            item.ClearContext();
            ItemFreeList.Add(item);
            item.gameObject.SetActive(false);
        }
        // The used list is emptied after the loop, because changing it inside the foreach would
        // throw.
        ItemUsedList.Clear();
    }
    #endregion
}
