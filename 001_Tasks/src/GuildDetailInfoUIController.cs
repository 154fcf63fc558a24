/*
 * Drives the guild home screen. It fills the header labels and a pooled list of member rows from a
 * guild detail message, switches between sub-panels, and turns button clicks into public events
 * for an owning controller to handle. Every Show method first calls HideAll, so at most one
 * sub-panel (member detail, announcement editor, log, PVE battle choice or reward choice) is open
 * over the member list at a time. Member rows come from a free/used pool of controllers, and that
 * pool is emptied into the free list before each refresh and on HideAndClean. ClearContext tears
 * down the screen and drops every event subscriber, so the owner has to subscribe again
 * afterwards.
 */
using Quaterex;
using Quaterex.ProjectM.Core;
using System;
using System.Collections.Generic;
using UnityEngine;
using Quaterex.ProjectM.Protocol;
using Quaterex.ProjectM.Config;
using Quaterex.ProjectM.LogicData;
public class GuildDetailInfoUIController : UIControllerBase
{
    [AutoBind]
    public UIButton MainUIButton;
    [AutoBind]
    public UIButton GuildDetailExplainButton;
    [AutoBind]
    public UILabel ProvideExpLabell;
    [AutoBind]
    public UILabel GuildNameLabel;
    [AutoBind]
    public UILabel GuildLevelLabel;
    [AutoBind]
    public UILabel GuildIDLabel;
    [AutoBind]
    public UILabel GuildMemberCountLabel;
    [AutoBind]
    public UILabel GuildFightPowerLabel;

    [AutoBind]
    public UILabel ContributeNumberLabel;
    [AutoBind]
    public UIScrollView ScrollViewRoot;

    [AutoBind]
    public UILabel GITokenCountLabel;

    /// <summary>
    /// Row pool: allocated rows move from ItemFreeList to ItemUsedList and back again when freed,
    /// so hidden rows are kept for reuse rather than destroyed.
    /// </summary>
    List<UIControllerBase> ItemFreeList = new List<UIControllerBase>();
    List<UIControllerBase> ItemUsedList = new List<UIControllerBase>();
    List<GuildMemberInfoUIController> GuildMemberInfoUIControllerCache = new List<GuildMemberInfoUIController>();

    [AutoBind]
    public UIButton GuildTabItem;
    [AutoBind]
    public UIButton GuilPveBattleTableItem;
    [AutoBind]
    public UIButton ShopTabItem;

    [AutoBind]
    public UIButton GuildDismissButton;
    [AutoBind]
    public UIButton GuildResignButton;

    [AutoBind]
    public GuildExplainUIController GuildExplainRoot;

    [AutoBind]
    public UIGrid GuildMemberItemListRoot;
    [AutoBind]
    public GuildMemberDetailInfoUIController GuildMemberDetailInfoRoot;
    [AutoBind]
    public GuildMemberInfoUIController MemberInfoUIPrefab;
    [AutoBind]
    public GuildTipUIController GuildMemberPromotionTipRoot;

    [AutoBind]
    public GuildPveBattleChooseUIController GuilPveBattleUIRoot;
    [AutoBind]
    public GuildSelectRewardUIController GuildSelectRewardUIRoot;

    [AutoBind]
    public GuilldUnlockTipUIController TipsUnlockBattleOrNot;
    [AutoBind]
    public GuildLogUIController GuildLogRoot;

    [AutoBind]
    public UIButton GuildLogButton;

    [AutoBind]
    public GuildAnnouncementChangeUIController GuildAnnouncementChangerUIRoot;
    [AutoBind]
    public UILabel GuildAnnouncementLabel;
    [AutoBind]
    public UIButton GuildAnnouncementButton;

    [AutoBind]
    public GameObject TipsHandinFlagWinRoot;
    [AutoBind]
    public UIButton TipsHandinFlagConfirmButton;
    [AutoBind]
    public UILabel TipsHandinFlagCount;

    /// <summary>
    /// Outward events that the owner subscribes to. The private click handlers at the end of the
    /// class raise them, and none of them carries the clicked GameObject.
    /// </summary>
    public event Action EventOnMainUIButtonClick;
    public event Action EventOnGuildDetailExplainButtonClick;

    public event Action EventOnTipsHandinFlagConfirmButtonClick;

    public event Action EventOnGuildAnnouncementButtonClick;

    public event Action EventOnGuildLogButtonClick;

    public event Action EventOnGuildDismissButtonClick;
    public event Action EventOnGuildResignButtonClick;

    /// <summary>
    /// Carries the row whose detail button was clicked, so the subscriber can tell which member was
    /// chosen.
    /// </summary>
    public event Action<GuildMemberInfoUIController> EventOnGuildMemberInfoUIButtonClick;

    public event Action EventOnGuildTabItemClick;
    public event Action EventOnShopTabItemClick;

    public event Action EventOnGuilPveBattleTableItemClick;

    /// <summary>
    /// Hooks each button's NGUI click to a private handler once per object. ClearContext clears the
    /// public events but leaves these hooks, so a reused screen still routes clicks to whoever
    /// subscribes next.
    /// </summary>
    public void Awake()
    {
        UIEventListener.Get(this.MainUIButton.gameObject).onClick += OnMainUIButtonClick;
        UIEventListener.Get(this.GuildDetailExplainButton.gameObject).onClick += OnGuildDetailExplainButtonClick;
        UIEventListener.Get(this.GuildAnnouncementButton.gameObject).onClick += OnGuildAnnouncementButtonClick;
        UIEventListener.Get(this.GuildLogButton.gameObject).onClick += OnGuildLogButtonClick;
        UIEventListener.Get(this.GuildDismissButton.gameObject).onClick += OnGuildDismissButtonClick;
        UIEventListener.Get(this.GuildResignButton.gameObject).onClick += OnGuildResignButtonClick;


        UIEventListener.Get(this.GuildTabItem.gameObject).onClick += OnGuildTabItemClick;
        UIEventListener.Get(this.ShopTabItem.gameObject).onClick += OnShopTabItemClick;

        UIEventListener.Get(this.GuilPveBattleTableItem.gameObject).onClick += OnGuilPveBattleTableItemClick;


        UIEventListener.Get(this.TipsHandinFlagConfirmButton.gameObject).onClick += OnTipsHandinFlagConfirmButtonClick;

    }



    internal void UpdateGuildDetailInfo(Quaterex.ProjectM.Protocol.ProGuildDetailInfo proGuildDetailInfo, Dictionary<string, SpriteInfo> spriteDict)
    {
        // Activates the screen and closes any open sub-panel before filling it.
        this.HideAll();

        // Returns the previous rows to the pool so the loop below reuses them instead of stacking
        // new rows on top of old ones.
        this.FreeAllItem<GuildMemberInfoUIController>();

        // The bar's maximum is the level-up experience that the level config gives for the level
        // stored in the player's guild context.
        var maxValue = LogicDataHelper.ConfigDataLoader.GetGuildLevelInfo(GameClient.instance.playerContext.GuildCtx.proGuildDetailInfo.Level).LevelUpExp;
        this.ProvideExpLabell.text = string.Format("{0}/{1}", proGuildDetailInfo.Exp, maxValue);
        // The float cast avoids integer division. For example, 300 exp against a maximum of 1200
        // gives 0.25 on the progress bar, which is found on this label's parent.
        this.ProvideExpLabell.transform.parent.GetComponent<UIProgressBar>().value = proGuildDetailInfo.Exp / (float)maxValue;

        this.GuildNameLabel.text = proGuildDetailInfo.Name;
        this.GuildLevelLabel.text = proGuildDetailInfo.Level.ToString();
        this.GuildIDLabel.text = proGuildDetailInfo.GuildId.ToString();
        this.GuildMemberCountLabel.text = string.Format("{0}/{1}", proGuildDetailInfo.MemberCount, proGuildDetailInfo.MemberMax);
        this.GuildFightPowerLabel.text = proGuildDetailInfo.TotalFightPower.ToString();
        this.GITokenCountLabel.text = proGuildDetailInfo.TotalGIToken.ToString();

        this.GuildAnnouncementLabel.text = proGuildDetailInfo.Notice;


        // One row per member. With 5 members on a first call, 5 rows are created; a later call
        // with 3 members reuses 3 pooled rows and leaves 2 hidden in the free list.
        for (int i = 0; i < proGuildDetailInfo.MemberList.Count; i++)
        {
            var memberInfouiCtrl = AllocateListItem<GuildMemberInfoUIController>(MemberInfoUIPrefab.gameObject, GuildMemberItemListRoot.gameObject);
            memberInfouiCtrl.SetGuildMemberInfo(proGuildDetailInfo.MemberList[i], spriteDict);
            // The row's click goes through OnGuildMemberInfoUIButtonClick, which passes the row
            // controller on to EventOnGuildMemberInfoUIButtonClick.
            memberInfouiCtrl.EventOnDetailInfoButtonClick += OnGuildMemberInfoUIButtonClick;
        }

        // Only the CEO and VP titles count as executives. They get the announcement and dismiss
        // buttons, while every other title sees only the resign button.
        var isExcutive = GameClient.instance.playerContext.GuildCtx.guildTitle == GuildTitle.GuildTitle_CEO || GameClient.instance.playerContext.GuildCtx.guildTitle == GuildTitle.GuildTitle_VP;
        GuildAnnouncementButton.gameObject.SetActive(isExcutive);
        GuildDismissButton.gameObject.SetActive(isExcutive);
        GuildResignButton.gameObject.SetActive(!isExcutive);

        ScrollViewRoot.gameObject.SetActive(true);
        // Asks the grid to lay out its children again, since rows were added or reactivated.
        GuildMemberItemListRoot.repositionNow = true;

        // The scrollbar reset is queued through ExcuteNextUpdate so that it comes after the grid
        // has re-laid out its rows; setting the vertical bar to 0 returns the list to its top.
        ExcuteNextUpdate(() =>
        {
            // The scroll view is looked up on the grid's own object, not taken from
            // ScrollViewRoot.
            var scrollView = GuildMemberItemListRoot.transform.GetComponent<UIScrollView>();
            scrollView.verticalScrollBar.value = 0;
            scrollView.UpdateScrollbars();
        });
    }

    /// <summary>
    /// Resets the screen to its base state: the screen and the member scroll view are visible and
    /// every sub-panel listed here is hidden. TipsHandinFlagWinRoot is not touched, so that tip
    /// keeps its state across mode changes.
    /// </summary>
    private void HideAll()
    {
        this.gameObject.SetActive(true);
        GuildMemberDetailInfoRoot.gameObject.SetActive(false);
        GuildMemberPromotionTipRoot.gameObject.SetActive(false);
        GuildExplainRoot.gameObject.SetActive(false);
        GuildAnnouncementChangerUIRoot.gameObject.SetActive(false);
        GuildLogRoot.gameObject.SetActive(false);

        GuilPveBattleUIRoot.gameObject.SetActive(false);
        GuildSelectRewardUIRoot.gameObject.SetActive(false);

        ScrollViewRoot.gameObject.SetActive(true);
    }

    /// <summary>
    /// Only writes the number; nothing else in this class reads or updates ContributeNumberLabel.
    /// </summary>
    internal void SetGuildMemberContributeInfo(int contribute)
    {
        ContributeNumberLabel.text = contribute.ToString();
    }

    /// <summary>
    /// Frees all rows and hides the screen, then drops the subscribers of all eleven public events
    /// before the base cleanup runs.
    /// </summary>
    public override void ClearContext()
    {
        this.HideAndClean();
        this.EventOnMainUIButtonClick = null;
        this.EventOnGuildDetailExplainButtonClick = null;
        this.EventOnGuildAnnouncementButtonClick = null;
        this.EventOnGuildLogButtonClick = null;
        this.EventOnGuildDismissButtonClick = null;
        this.EventOnGuildResignButtonClick = null;
        this.EventOnGuildMemberInfoUIButtonClick = null;
        this.EventOnGuildTabItemClick = null;
        this.EventOnShopTabItemClick = null;
        this.EventOnGuilPveBattleTableItemClick = null;
        this.EventOnTipsHandinFlagConfirmButtonClick = null;
        base.ClearContext();
    }
    /// <summary>
    /// Unlike HideAll, this deactivates the whole screen. The rows go to the free list and are
    /// reused by the next UpdateGuildDetailInfo.
    /// </summary>
    internal void HideAndClean()
    {
        this.FreeAllItem<GuildMemberInfoUIController>();
        this.gameObject.SetActive(false);
    }

    /// <summary>
    /// HideAll runs first so the member detail panel is the only sub-panel open; the panel is
    /// activated before it is filled.
    /// </summary>
    internal void ShowMemberInfo(ProGuildMemberInfo proGuildMemberInfo, Dictionary<string, SpriteInfo> spriteDict)
    {
        this.HideAll();
        this.GuildMemberDetailInfoRoot.gameObject.SetActive(true);
        this.GuildMemberDetailInfoRoot.SetGuildMemberDetailInfo(proGuildMemberInfo, spriteDict);
    }

    /// <summary>
    /// Only calls HideAll: every sub-panel closes and the member list stays visible.
    /// </summary>
    internal void HideAllModeAndShowMemberInfo()
    {
        this.HideAll();
    }

    internal void ShowAnnouncementChangeUI()
    {
        this.HideAll();
        this.GuildAnnouncementChangerUIRoot.gameObject.SetActive(true);
    }

    /// <summary>
    /// The log panel is activated before UpdateGuilLog fills it with the given event list.
    /// </summary>
    internal void ShowGuildLog(List<ProGuildEventInfo> proGuildEventInfoList)
    {
        this.HideAll();
        this.GuildLogRoot.gameObject.SetActive(true);
        this.GuildLogRoot.UpdateGuilLog(proGuildEventInfoList);
    }

    /// <summary>
    /// Closing the log is just a reset to the base state through HideAll.
    /// </summary>
    internal void HideGuildLog()
    {
        this.HideAll();
    }

    /// <summary>
    /// Does not call HideAll, so the hand-in tip can sit on top of whatever panel is open. Because
    /// count defaults to 0, hiding the tip without a count writes 0 to the label.
    /// </summary>
    internal void ShowHideTipsHandinFlagWin(bool isShow, int count = 0)
    {
        TipsHandinFlagWinRoot.SetActive(isShow);
        TipsHandinFlagCount.text = count.ToString();
    }

    /// <summary>
    /// HideAll runs first, then the PVE battle choice panel is shown and given the sprite lookup
    /// for its init.
    /// </summary>
    internal void ShowGuildPveBattleChoose(Dictionary<string, SpriteInfo> spriteDict)
    {
        this.HideAll();
        //新的BattelTable界面
        GuilPveBattleUIRoot.gameObject.SetActive(true);
        GuilPveBattleUIRoot.InitGuildPveBattleChoose(spriteDict);
    }

    /// <summary>
    /// Only shows the reward panel; nothing is passed to it to fill it.
    /// </summary>
    internal void ShowGuildSelectReward()
    {
        this.HideAll();
        GuildSelectRewardUIRoot.gameObject.SetActive(true);
    }

    #region Drag List

    /// <summary>
    /// Takes the first pooled row if there is one, otherwise instantiates the prefab under parent
    /// with NGUITools.AddChild; either way the row is recorded as used and activated. Pooled rows
    /// keep their old parent, and the as cast yields null if a pooled row is not a T_UICtrl.
    /// </summary>
    public T_UICtrl AllocateListItem<T_UICtrl>(GameObject prefab, GameObject parent) where T_UICtrl : UIControllerBase
    {
        T_UICtrl result;

        if (this.ItemFreeList.Count > 0)
        {
            result = this.ItemFreeList[0] as T_UICtrl;
            this.ItemUsedList.Add(this.ItemFreeList[0]);
            this.ItemFreeList.RemoveAt(0);
        }
        else
        {
            GameObject itemGo = NGUITools.AddChild(parent, prefab);
            result = itemGo.GetComponent<T_UICtrl>();
            this.ItemUsedList.Add(result);
        }

        result.gameObject.SetActive(true);
        return result;
    }

    //回收单个Item
    public void FreeListItem<T_UICtrl>(T_UICtrl uiCtrl) where T_UICtrl : UIControllerBase
    {
        this.ItemUsedList.Remove(uiCtrl);
        this.ItemFreeList.Add(uiCtrl);
        uiCtrl.gameObject.SetActive(false);
    }

    //回收List中所有Item
    public void FreeAllItem<T_UICtrl>() where T_UICtrl : UIControllerBase
    {
        // The type argument is not used here: every used row is cleared, pooled and hidden
        // whatever its type. ClearContext runs while ItemUsedList is being enumerated, so it must
        // not change that list; the list is emptied only after the loop.
        foreach (var ctrl in this.ItemUsedList)
        {
            ctrl.ClearContext();
            this.ItemFreeList.Add(ctrl);
            ctrl.gameObject.SetActive(false);
        }
        this.ItemUsedList.Clear();
    }

    #endregion

    #region Evnets
    /// <summary>
    /// Each handler below ignores the clicked GameObject and raises its event only when someone is
    /// subscribed, so a click with no subscriber does nothing.
    /// </summary>
    private void OnMainUIButtonClick(GameObject go)
    {
        if (EventOnMainUIButtonClick != null)
        {
            EventOnMainUIButtonClick();
        }
    }
    private void OnGuildDetailExplainButtonClick(GameObject go)
    {
        if (EventOnGuildDetailExplainButtonClick != null)
        {
            EventOnGuildDetailExplainButtonClick();
        }
    }

    private void OnTipsHandinFlagConfirmButtonClick(GameObject go)
    {
        if (EventOnTipsHandinFlagConfirmButtonClick != null)
        {
            EventOnTipsHandinFlagConfirmButtonClick();
        }
    }

    private void OnGuildAnnouncementButtonClick(GameObject go)
    {
        if (EventOnGuildAnnouncementButtonClick != null)
        {
            EventOnGuildAnnouncementButtonClick();
        }
    }

    private void OnGuildLogButtonClick(GameObject go)
    {
        if (EventOnGuildLogButtonClick != null)
        {
            EventOnGuildLogButtonClick();
        }
    }

    private void OnGuildDismissButtonClick(GameObject go)
    {
        if (EventOnGuildDismissButtonClick != null)
        {
            EventOnGuildDismissButtonClick();
        }
    }

    private void OnGuildResignButtonClick(GameObject go)
    {
        if (EventOnGuildResignButtonClick != null)
        {
            EventOnGuildResignButtonClick();
        }
    }

    private void OnGuildMemberInfoUIButtonClick(GuildMemberInfoUIController ctrl)
    {
        if (EventOnGuildMemberInfoUIButtonClick != null)
        {
            EventOnGuildMemberInfoUIButtonClick(ctrl);
        }
    }

    private void OnGuildTabItemClick(GameObject go)
    {
        if (EventOnGuildTabItemClick != null)
        {
            EventOnGuildTabItemClick();
        }
    }

    private void OnShopTabItemClick(GameObject go)
    {
        if (EventOnShopTabItemClick != null)
        {
            EventOnShopTabItemClick();
        }
    }

    private void OnGuilPveBattleTableItemClick(GameObject go)
    {
        if (EventOnGuilPveBattleTableItemClick != null)
        {
            EventOnGuilPveBattleTableItemClick();
        }
    }

    #endregion
}
