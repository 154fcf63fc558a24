/*
 * Shows a panel with two tabs: a server-wide level ranking list and the first-kill details. The
 * setters store data and fill widgets, and the Show methods then switch the tab buttons and show
 * one content area. Call SetQuanFuLevelRankingInfo before ShowQuanFuRanking, because that method
 * reads the stored list's Count. Call SetFirstKillerInfo before ShowQuanFuFistKill, which uses the
 * stored card ID. Button clicks are passed on as events, and ranking rows come from a pool of
 * reusable item controllers.
 */
using System.Collections.Generic;
using System;
using UnityEngine;
using Quaterex.ProjectM.Protocol;
using Quaterex.ProjectM.Core;

public class GuildPveQuanFuRankingandFirstKillUIController : UIControllerBase
{
    /// <summary>
    /// Kept so ShowQuanFuRanking can pick between the list and NoRankingLabel using its Count.
    /// </summary>
    private List<ProGuildInstanceLevelRankInfo> _levelRankInfoList;
    /// <summary>
    /// A value of 0 means there is no first kill, and ShowQuanFuFistKill then shows
    /// NoFirstKillLabel instead of the detail group.
    /// </summary>
    private int _firstKillerCardID;
    private string _guildName;
    private string _killerName;
    private int _killerLevel;
    private string _timeStr;

    [AutoBind]
    public UIButton CloseButton;

    /// <summary>
    /// Each tab has a chosen and an unchosen button, and the Show methods keep exactly one of each
    /// pair active.
    /// </summary>
    [AutoBind]
    public UIButton QuanFuRankingChoosen;
    [AutoBind]
    public UIButton QuanFuFirstKill;

    [AutoBind]
    public UIButton QuanFuRankingUNChoosen;
    [AutoBind]
    public UIButton QuanFuFirstKillUNChoosen;


    [AutoBind]
    public GameObject ScrollwViewParentInstanceRanking;

    [AutoBind]
    public UILabel FirstKillerGuildName;
    [AutoBind]
    public UILabel FirstKillerName;
    [AutoBind]
    public UILabel FirstKillerLevel;
    [AutoBind]
    public UILabel FirstKillTime;
    [AutoBind]
    public UISprite FirstKillerSprite;

    [AutoBind]
    public UILabel NoFirstKillLabel;

    [AutoBind]
    public UILabel NoRankingLabel;

    /// <summary>
    /// Template row; rows are added under its parent, and that parent's UIGrid is repositioned
    /// after a rebuild.
    /// </summary>
    [AutoBind]
    public GuildPveQuanFuRankingItemUIController GuildPveQuanFuRankingItemUIPrefab;

    /// <summary>
    /// Each event passes this controller to the listener, which decides what a click does, such as
    /// switching tabs.
    /// </summary>
    public event System.Action<GuildPveQuanFuRankingandFirstKillUIController> EventOnCloseButtonClick;
    public event System.Action<GuildPveQuanFuRankingandFirstKillUIController> EventOnQuanFuRankingChoosenClick;
    public event System.Action<GuildPveQuanFuRankingandFirstKillUIController> EventOnQuanFuFirstKillClick;

    public event System.Action<GuildPveQuanFuRankingandFirstKillUIController> EventOnQuanFuRankingUNChoosenClick;
    public event System.Action<GuildPveQuanFuRankingandFirstKillUIController> EventOnQuanFuFirstKillUNChoosenClick;

    /// <summary>
    /// Row pool: ItemUsedList holds the rows on display, and ItemFreeList holds hidden rows waiting
    /// to be reused.
    /// </summary>
    private List<UIControllerBase> ItemFreeList = new List<UIControllerBase>();
    private List<UIControllerBase> ItemUsedList = new List<UIControllerBase>();

    /// <summary>
    /// Attaches the NGUI click handlers once; each handler raises its event only if something has
    /// subscribed.
    /// </summary>
    public void Awake()
    {
        UIEventListener.Get(CloseButton.gameObject).onClick += OnCloseButtonClick;
        UIEventListener.Get(QuanFuRankingChoosen.gameObject).onClick += OnQuanFuRankingChoosenClick;
        UIEventListener.Get(QuanFuFirstKill.gameObject).onClick += OnQuanFuFirstKillClick;
        UIEventListener.Get(QuanFuRankingUNChoosen.gameObject).onClick += OnQuanFuRankingUNChoosenClick;
        UIEventListener.Get(QuanFuFirstKillUNChoosen.gameObject).onClick += OnQuanFuFirstKillUNChoosenClick;

    }

    /// <summary>
    /// Removes every subscriber so an old owner is no longer called; the NGUI click handlers stay
    /// attached.
    /// </summary>
    public void AutoEventClearContext()
    {
        EventOnCloseButtonClick = null;
        EventOnQuanFuRankingChoosenClick = null;
        EventOnQuanFuFirstKillClick = null;
        EventOnQuanFuRankingUNChoosenClick = null;
        EventOnQuanFuFirstKillUNChoosenClick = null;
    }

    private void OnCloseButtonClick(GameObject go)
    {
        if (this.EventOnCloseButtonClick != null)
        {
            this.EventOnCloseButtonClick(this);
        }
    }

    private void OnQuanFuRankingChoosenClick(GameObject go)
    {
        if (this.EventOnQuanFuRankingChoosenClick != null)
        {
            this.EventOnQuanFuRankingChoosenClick(this);
        }
    }
    private void OnQuanFuFirstKillClick(GameObject go)
    {
        if (this.EventOnQuanFuFirstKillClick != null)
        {
            this.EventOnQuanFuFirstKillClick(this);
        }
    }

    private void OnQuanFuRankingUNChoosenClick(GameObject go)
    {
        if (this.EventOnQuanFuRankingUNChoosenClick != null)
        {
            this.EventOnQuanFuRankingUNChoosenClick(this);
        }
    }
    private void OnQuanFuFirstKillUNChoosenClick(GameObject go)
    {
        if (this.EventOnQuanFuFirstKillUNChoosenClick != null)
        {
            this.EventOnQuanFuFirstKillUNChoosenClick(this);
        }
    }
    public override void ClearContext()
    {
        AutoEventClearContext();
        base.ClearContext();
    }

    internal void Hide()
    {
        this.gameObject.SetActive(false);
    }

    /// <summary>
    /// Rebuilds the list: every row goes back to the pool first, then one row is taken per entry,
    /// reusing hidden rows before creating new ones.
    /// </summary>
    internal void SetQuanFuLevelRankingInfo(List<ProGuildInstanceLevelRankInfo> levelRankInfoList)
    {
        _levelRankInfoList = levelRankInfoList;
        
        FreeAllItem<GuildPveQuanFuRankingItemUIController>();
        for (int i = 0; i < levelRankInfoList.Count; ++i)
        {
            ProGuildInstanceLevelRankInfo rankInfo = levelRankInfoList[i];
            
            GuildPveQuanFuRankingItemUIController rankingItem = this.AllocateListItem<GuildPveQuanFuRankingItemUIController>(GuildPveQuanFuRankingItemUIPrefab.gameObject, GuildPveQuanFuRankingItemUIPrefab.transform.parent.gameObject);
            // Gives fixed-width names, so index 7 becomes "007" and index 12 becomes "012", which
            // keeps alphabetical name order the same as list order.
            rankingItem.gameObject.name = i.ToString("000");
            rankingItem.SetRankingItem(rankInfo.Rank.ToString(), rankInfo.PlayerName, rankInfo.GuildName, rankInfo.DamageValue.ToString());
        }
        
        // Asks the grid to lay out the rows again after rows were added or reused.
        GuildPveQuanFuRankingItemUIPrefab.transform.parent.GetComponent<UIGrid>().repositionNow = true;
    }


    /// <summary>
    /// The values are stored even when the card ID is 0, but the method then returns early, so the
    /// labels and sprite keep their earlier content.
    /// </summary>
    public void SetFirstKillerInfo(int firstKillerCardID, 
        string guildName,
        string keillerName,
        int killerLevel,
        string timeStr,
         Dictionary<string, SpriteInfo> spriteDict)
    {
        
        this._firstKillerCardID = firstKillerCardID;
        this._guildName = guildName;
        this._killerName = keillerName;
        this._killerLevel = killerLevel;
        this._timeStr = timeStr;

        
        
        if (firstKillerCardID == 0)
        {
            return;
        }
        
        FirstKillerGuildName.text = guildName;
        FirstKillerName.text = keillerName;
        FirstKillerLevel.text = killerLevel.ToString();
        FirstKillTime.text = timeStr;
        string spriteName = null;
        string cardName = null;
        bool isFragment = false;
        // Turns the card ID into a sprite name; the sprite changes only when spriteDict has that
        // name, otherwise the previous one stays.
        PlayerContext.GetDetailFromItemIdAndType(Quaterex.ProjectM.Config.ItemType.ItemType_Card, firstKillerCardID, out spriteName, out cardName, ref isFragment);
        if (spriteDict.ContainsKey(spriteName))
        {
            FirstKillerSprite.atlas = spriteDict[spriteName].atlas;
            FirstKillerSprite.spriteName = spriteDict[spriteName].spriteName;
        }
    }

    /// <summary>
    /// Marks the ranking tab as chosen and the first-kill tab as unchosen, hides all content
    /// through ClearMode, then shows either the scroll view or NoRankingLabel.
    /// </summary>
    internal void ShowQuanFuRanking()
    {
        this.gameObject.SetActive(true);

        QuanFuRankingChoosen.gameObject.SetActive(true);
        QuanFuRankingUNChoosen.gameObject.SetActive(false);

        QuanFuFirstKill.gameObject.SetActive(false);
        QuanFuFirstKillUNChoosen.gameObject.SetActive(true);



        ClearMode();
        ScrollwViewParentInstanceRanking.SetActive(true);
        if (_levelRankInfoList.Count > 0)
        {
            // The scroll reset is deferred so the rows laid out by SetQuanFuLevelRankingInfo are
            // in place first. It refreshes the panel, scrolls to the start, sets the scrollbar to
            // 0 and repositions the grid.
            ExcuteNextUpdate(() =>
            {
                ScrollwViewParentInstanceRanking.transform.GetComponent<UIPanel>().Refresh();
                var scrollView = ScrollwViewParentInstanceRanking.transform.GetComponent<UIScrollView>();
                scrollView.ResetPosition();
                scrollView.verticalScrollBar.value = 0;
                scrollView.UpdateScrollbars();
                ScrollwViewParentInstanceRanking.transform.GetComponent<UIGrid>().repositionNow = true;
            }, 10);
            
        }
        else
        {
            NoRankingLabel.gameObject.SetActive(true);
        }
    }

    /// <summary>
    /// Mirrors ShowQuanFuRanking for the first-kill tab: it shows the detail group, the parent of
    /// FirstKillerGuildName, when a card ID was set, otherwise NoFirstKillLabel.
    /// </summary>
    internal void ShowQuanFuFistKill()
    {
        this.gameObject.SetActive(true);

        QuanFuRankingChoosen.gameObject.SetActive(false);
        QuanFuRankingUNChoosen.gameObject.SetActive(true);

        QuanFuFirstKill.gameObject.SetActive(true);
        QuanFuFirstKillUNChoosen.gameObject.SetActive(false);

        ClearMode();

        if (_firstKillerCardID != 0)
        {

            FirstKillerGuildName.transform.parent.gameObject.SetActive(true);
            NoFirstKillLabel.gameObject.SetActive(false);
        }
        else
        {

            FirstKillerGuildName.transform.parent.gameObject.SetActive(false);
            NoFirstKillLabel.gameObject.SetActive(true);
        }
    }  

    /// <summary>
    /// Hides all four content areas so each Show method only has to turn on the one it needs.
    /// </summary>
    private void ClearMode()
    {

        FirstKillerGuildName.transform.parent.gameObject.SetActive(false);
        NoFirstKillLabel.gameObject.SetActive(false);
        ScrollwViewParentInstanceRanking.SetActive(false);
        NoRankingLabel.gameObject.SetActive(false);
    }


    /// <summary>
    /// Takes the first pooled row if there is one, otherwise creates the prefab under parent. The
    /// row is recorded as used and activated either way.
    /// </summary>
    public T_UICtrl AllocateListItem<T_UICtrl>(GameObject prefab, GameObject parent) where T_UICtrl : UIControllerBase
    {
        T_UICtrl uiCtrl;
        if (ItemFreeList.Count > 0)
        {
            uiCtrl = ItemFreeList[0] as T_UICtrl;
            ItemUsedList.Add(ItemFreeList[0]);
            ItemFreeList.RemoveAt(0);
        }
        else
        {
            GameObject itemGo = NGUITools.AddChild(parent, prefab);
            uiCtrl = itemGo.GetComponent<T_UICtrl>();
            ItemUsedList.Add(uiCtrl);
        }

        uiCtrl.gameObject.SetActive(true);

        return uiCtrl;
    }

    /// <summary>
    /// Returns one row to the pool and hides it; unlike FreeAllItem, it does not call ClearContext
    /// on the row.
    /// </summary>
    public void FreeListItem<T_UICtrl>(T_UICtrl uiCtrl) where T_UICtrl : UIControllerBase
    {
        ItemUsedList.Remove(uiCtrl);
        ItemFreeList.Add(uiCtrl);
        uiCtrl.gameObject.SetActive(false);
    }

    /// <summary>
    /// The type parameter does not filter anything: every used row is cleared, pooled and hidden,
    /// and then the used list is emptied.
    /// </summary>
    public void FreeAllItem<T_UICtrl>() where T_UICtrl : UIControllerBase
    {
        foreach (UIControllerBase uiCtrl in this.ItemUsedList)
        {
            uiCtrl.ClearContext();
            this.ItemFreeList.Add(uiCtrl);
            uiCtrl.gameObject.SetActive(false);
        }
        this.ItemUsedList.Clear();
    }
}
