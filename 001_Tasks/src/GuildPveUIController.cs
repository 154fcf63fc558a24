/*
 * Runs a guild PvE instance screen. NGUI button clicks become C# events for an outside controller.
 * The class fills a pooled list of level items, the level detail labels, the progress reward boxes
 * and the drop icons, and runs a tips popup with a countdown that ticks once per second. Level
 * items come from a two-list pool of free and used entries; SetGuildInstanceLevelInfoList returns
 * every used item before allocating again, and it stores the level list that SetScrollValue later
 * reads, so it must be called first. ClearContext drops all event subscribers, and Update turns
 * frame time into one-second ticks for the popup countdown.
 */
using System.Collections.Generic;
using UnityEngine;

public class GuildPveUIController : UIControllerBase
{
    #region 事件
    /// <summary>
    /// Each button event is raised by the matching private click handler wired in Awake and passes
    /// this controller; the tips confirm event is the only one without an argument.
    /// </summary>
    public event System.Action<GuildPveUIController> EventOnMainUIButtonClick;
    public event System.Action<GuildPveUIController> EventOnReturnButtonClick;
    public event System.Action<GuildPveUIController> EventOnRankingListButtonClick;
    public event System.Action<GuildPveUIController> EventOnBigRankingListButtonClick;//排名
    public event System.Action<GuildPveUIController> EventOnPlayButtonClick;
    public event System.Action EventOnTipsGuildInfoConfirmButtonClick;
    public event System.Action<GuildPveInstanceLevelItemUIController> EventOnLevelItemUIPrefabClick;
    /// <summary>
    /// This delegate is handed by value to each reward box in SetInstanceProgressRewardInfo, so
    /// only subscribers attached before that call reach the boxes.
    /// </summary>
    public event System.Action<PveInstanceLevelsBoxItemController> EventOnPveInstaceLevelsBoxItemClick;
    #endregion

    #region 对象池相关

    /// <summary>
    /// Reuses the first free item if there is one; otherwise it instantiates the prefab under
    /// parent with NGUITools.AddChild and takes its T_UICtrl component. Either way the item is
    /// moved to the used list and activated before it is returned.
    /// </summary>
    public T_UICtrl AllocateListItem<T_UICtrl>(GameObject prefab, GameObject parent)
       where T_UICtrl : UIControllerBase
    {
        T_UICtrl t;
        if (ItemFreeList.Count > 0)
        {
            t = ItemFreeList[0] as T_UICtrl;
            ItemUsedList.Add(ItemFreeList[0]);
            ItemFreeList.RemoveAt(0);
        }
        else
        {
            var item = NGUITools.AddChild(parent, prefab);
            t = item.GetComponent<T_UICtrl>();
            ItemUsedList.Add(t);
        }
        t.gameObject.SetActive(true);
        return t;
    }

    /// <summary>
    /// 释放物品对象
    /// </summary>
    public void FreeListItem<T_UICtrl>(T_UICtrl uiCtrl)
        where T_UICtrl : UIControllerBase
    {
        // Moves the item from the used list to the free list and hides it. Unlike FreeAllItem, it
        // does not call ClearContext on the item.
        ItemUsedList.Remove(uiCtrl);
        ItemFreeList.Add(uiCtrl);
        uiCtrl.gameObject.SetActive(false);
    }

    /// <summary>
    /// 释放全部物品对象
    /// </summary>
    public void FreeAllItem<T_UICtrl>()
        where T_UICtrl : UIControllerBase
    {
        // Calls ClearContext on each used item and hides it before pooling it. The used list is
        // cleared only after the loop, because a List cannot be modified while it is being
        // enumerated.
        foreach (var item in ItemUsedList)
        {
            item.ClearContext();
            ItemFreeList.Add(item);
            item.gameObject.SetActive(false);
        }

        ItemUsedList.Clear();
    }

    /// <summary>
    /// Destroys the GameObjects of both free and used items and empties both lists, so the next
    /// allocation instantiates fresh items from the prefab.
    /// </summary>
    private void FreeAllDestroy()
    {
        foreach (var item in ItemFreeList)
        {
            GameObject.Destroy(item.gameObject);
        }
        ItemFreeList.Clear();

        foreach (var item in ItemUsedList)
        {
            GameObject.Destroy(item.gameObject);
        }
        ItemUsedList.Clear();
    }

    /// <summary>
    /// Through these methods an item sits in one list at a time: free items are inactive and used
    /// items are active.
    /// </summary>
    private List<UIControllerBase> ItemFreeList = new List<UIControllerBase>();
    private List<UIControllerBase> ItemUsedList = new List<UIControllerBase>();

    #endregion
    #region 自动生成
    [HideInInspector]
    public List<GuildPveInstanceLevelItemUIController> LevelItemUIList = new List<GuildPveInstanceLevelItemUIController>();
    [HideInInspector]
    public Quaterex.ProjectM.Protocol.ProGuildInstanceInfo mProGuildInstanceInfo;

    /// <summary>
    /// Wires the NGUI onClick of each bound button to a private handler, which forwards the click
    /// to the public event only when that event has subscribers.
    /// </summary>
    public void Awake()
    {
        UIEventListener.Get(MainUIButton.gameObject).onClick += OnMainUIButtonClick;
        UIEventListener.Get(ReturnButton.gameObject).onClick += OnReturnButtonClick;
        UIEventListener.Get(RankingListButton.gameObject).onClick += OnRankingListButtonClick;
        UIEventListener.Get(BigRankingListButton.gameObject).onClick += OnBigRankingListButtonClick;
        UIEventListener.Get(PlayButton.gameObject).onClick += OnPlayButtonClick;
        UIEventListener.Get(TipsGuildInfoConfirmButton.gameObject).onClick += OnTipsGuildInfoConfirmButtonClick;
    }

    /// <summary>
    /// Nulls every event declared above, which drops all outside subscribers; this is allowed
    /// because the assignments happen inside the declaring class.
    /// </summary>
    public void AutoEventClearContext()
    {
        EventOnBigRankingListButtonClick = null;
        EventOnLevelItemUIPrefabClick = null;
        EventOnMainUIButtonClick = null;
        EventOnPlayButtonClick = null;
        EventOnPveInstaceLevelsBoxItemClick = null;
        EventOnRankingListButtonClick = null;
        EventOnReturnButtonClick = null;
        EventOnTipsGuildInfoConfirmButtonClick = null;
    }

    private void OnMainUIButtonClick(GameObject go)
    {
        if (EventOnMainUIButtonClick != null)
        {
            EventOnMainUIButtonClick(this);
        }
    }
    private void OnReturnButtonClick(GameObject go)
    {
        if (EventOnReturnButtonClick != null)
        {
            EventOnReturnButtonClick(this);
        }
    }
    private void OnRankingListButtonClick(GameObject go)
    {
        if (EventOnRankingListButtonClick != null)
        {
            EventOnRankingListButtonClick(this);
        }
    }
    private void OnBigRankingListButtonClick(GameObject go)
    {
        if (EventOnBigRankingListButtonClick != null)
        {
            EventOnBigRankingListButtonClick(this);
        }
    }
    private void OnPlayButtonClick(GameObject go)
    {
        if (EventOnPlayButtonClick != null)
        {
            EventOnPlayButtonClick(this);
        }
    }
    private void OnTipsGuildInfoConfirmButtonClick(GameObject go)
    {
        if (EventOnTipsGuildInfoConfirmButtonClick != null)
        {
            EventOnTipsGuildInfoConfirmButtonClick();
        }
    }

    /// <summary>
    /// Clears this controller's own events before running the base cleanup.
    /// </summary>
    public override void ClearContext()
    {
        AutoEventClearContext();
        base.ClearContext();
    }


    [AutoBindAttribute]
    public UIButton MainUIButton;
    [AutoBindAttribute]
    public UIButton ReturnButton;
    [AutoBindAttribute]
    public UIButton RankingListButton;
    [AutoBindAttribute]
    public UIButton BigRankingListButton;
    [AutoBindAttribute]
    public UIButton PlayButton;
    [AutoBindAttribute]
    public UILabel LevelDescLabel;
    [AutoBindAttribute]
    public UILabel InstanceName;
    [AutoBindAttribute]
    public UILabel FastPveTimeLabel;
    [AutoBindAttribute]
    public UILabel QuickPassMessage;
    [AutoBindAttribute]
    public UILabel TodayCountLabel;
    [AutoBindAttribute]
    public UILabel LevelStrengthCostLabel;
    [AutoBindAttribute]
    public UIProgressBar StarProgressBar;
    [AutoBindAttribute]
    public UILabel PassMessageSucceed;
    [AutoBindAttribute]
    public UILabel PassMessageFailed;
    [AutoBindAttribute]
    public UISprite StarProgressBarFrontDown;
    [AutoBindAttribute]
    public UISprite GuildPveInstanceBackGround;
    [AutoBindAttribute]
    public PveInstanceLevelsBoxItemController[] ItemBoxList;
    [AutoBindAttribute]
    public GuildPveInstanceLevelItemUIController LevelItemUIPrefab;
    [AutoBindAttribute]
    public GuildPveQuanFuRankingItemUIController GuildPveQuanFuRankingItemUIPrefab;
    [AutoBindAttribute]
    public PveInstanceLevelsBonusItemController[] DropItemSpriteList;
    [AutoBindAttribute]
    public GuildPveQuanFuRankingandFirstKillUIController GuildPveBattleQuanFuRankingandFirstKillGuildUIController;
    [AutoBindAttribute]
    public GuildPveInstanceRankingUIController GuildPveInstanceRanking;
    [AutoBindAttribute]
    public GuildPveInstanceRewardUIController GuildPveInstanceReward;
    [AutoBindAttribute]
    List<Quaterex.ProjectM.ClientLogicData.ClientGuildInstanceLevelInfo> mClientGuildInstanceLevelInfoList;
    [AutoBindAttribute]
    public UIScrollView LevelPanel;
    [AutoBindAttribute]
    public GameObject TipsGuildPVEUI;
    [AutoBindAttribute]
    public GameObject TipsGuildPVEUIRoot;
    [AutoBindAttribute]
    public UILabel TipsGuildInfoPlayerName;
    [AutoBindAttribute]
    public UILabel TipsGuildInfoPveLevelTime;
    [AutoBindAttribute]
    public UIButton TipsGuildInfoConfirmButton;
    [AutoBindAttribute]
    public UILabel TipsGuildInfoPlayerGrade;
    #endregion

    /// <summary>
    /// Accumulates seconds between ticks; Update keeps the fractional remainder here.
    /// </summary>
    private float m_tickPerSecond;
    /// <summary>
    /// While true, UpdatePerSecond decrements the popup's time label; ShowTipsGuildPVEUI sets it
    /// and HideTipsGuildPVEUI clears it.
    /// </summary>
    bool NeedCountDownPveLevelTime = false;
    /// <summary>
    /// On a missing key, it only logs an error and leaves the background sprite unchanged.
    /// </summary>
    internal void SetLevelsBackGround(string spriteInfo, Dictionary<string, Quaterex.ProjectM.Core.SpriteInfo> spriteDict)
    {
        if (spriteDict.ContainsKey(spriteInfo))
        {
            GuildPveInstanceBackGround.atlas = spriteDict[spriteInfo].atlas;
            GuildPveInstanceBackGround.spriteName = spriteDict[spriteInfo].spriteName;
        }
        else
        {
            Debug.LogError("GuildPveUiController LevelsBackGround sprite is not in SpriteDict");
        }
    }


    /// <summary>
    /// Rebuilds the level list: every pooled item is freed, then one item is allocated per level,
    /// filled, subscribed and added to LevelItemUIList. It returns the item at selectIndex, or null
    /// if that index is outside the list.
    /// </summary>
    internal GuildPveInstanceLevelItemUIController SetGuildInstanceLevelInfoList(List<Quaterex.ProjectM.ClientLogicData.ClientGuildInstanceLevelInfo> ClientGuildInstanceLevelInfoList, int selectIndex, Dictionary<string, Quaterex.ProjectM.Core.SpriteInfo> spriteDict)
    {
        mClientGuildInstanceLevelInfoList = ClientGuildInstanceLevelInfoList;
        GuildPveInstanceLevelItemUIController levelItemToSelect = null;
        FreeAllItem<GuildPveInstanceLevelItemUIController>();
        LevelItemUIList.Clear();
        // The prefab stays hidden as a template; its parent, which holds the UIGrid, receives the
        // pooled copies.
        LevelItemUIPrefab.gameObject.SetActive(false);
        for (int i = 0; i < ClientGuildInstanceLevelInfoList.Count; i++)
        {
            var instanceLevelItem = AllocateListItem<GuildPveInstanceLevelItemUIController>(LevelItemUIPrefab.gameObject, LevelItemUIPrefab.transform.parent.gameObject);
            // Zero-padded names keep name order equal to index order, for example "002" before
            // "010".
            instanceLevelItem.name = i.ToString("000");
            // After the loop this field holds the owner info of the last level.
            mProGuildInstanceInfo = ClientGuildInstanceLevelInfoList[i].ownerProGuildInstanceInfo;
            // Levels without matching server data get null: with 3 LevelInfo entries, indexes 3
            // and up pass null.
            if (mProGuildInstanceInfo == null || i > mProGuildInstanceInfo.LevelInfo.Count - 1)
            {
                instanceLevelItem.SetLevelItemInfo(ClientGuildInstanceLevelInfoList[i], i, spriteDict, null);
            }
            else
            {
                instanceLevelItem.SetLevelItemInfo(ClientGuildInstanceLevelInfoList[i], i, spriteDict, mProGuildInstanceInfo.LevelInfo[i]);   
            }
            // Each pooled item's click is relayed through this controller's
            // EventOnLevelItemUIPrefabClick.
            instanceLevelItem.EventOnLevelItemUIPrefabClick += guildPveInstanceLevelItemUIController_EventOnLevelItemUIPrefabClick;

            LevelItemUIList.Add(instanceLevelItem);
            if (i == selectIndex)
            {
                levelItemToSelect = instanceLevelItem;
            }
        }

        // The grid reposition is deferred through ExcuteNextUpdate with argument 2, after all
        // items have been added.
        ExcuteNextUpdate(() => LevelItemUIPrefab.transform.parent.GetComponent<UIGrid>().repositionNow = true, 2);
        return levelItemToSelect;
    }

    private void guildPveInstanceLevelItemUIController_EventOnLevelItemUIPrefabClick(GuildPveInstanceLevelItemUIController levelItem)
    {
        if (EventOnLevelItemUIPrefabClick != null)
        {
            EventOnLevelItemUIPrefabClick(levelItem);
        }
    }


    /// <summary>
    /// Shows the run count as "CurrentRun/maxRun", for example a current run of 2 with a maximum of
    /// 5 gives "2/5".
    /// </summary>
    internal void SetCurrentGuildInstanceLevelInfo(int maxRun,Quaterex.ProjectM.Config.ConfPveLevelInfo confPveLevelInfo, Quaterex.ProjectM.Protocol.ProGuildInstanceLevelInfo proGuildInstanceLevelInfo)
    {
        LevelDescLabel.text = confPveLevelInfo.Desc;
        InstanceName.text = confPveLevelInfo.Name;
        LevelStrengthCostLabel.text = proGuildInstanceLevelInfo.CurrentRun.ToString() + "/" + maxRun.ToString();
    }

    internal void SetInstanceInfo(Quaterex.ProjectM.Protocol.ProGuildInstanceInfo proGuildInstanceInfo)
    {
        TodayCountLabel.text = proGuildInstanceInfo.ChallengeCountLeft.ToString();
        // ProgressPercent is read in ten-thousandths, so 2500 gives a bar value of 0.25.
        float percent = proGuildInstanceInfo.ProgressPercent / 10000f;
        StarProgressBar.value = percent;
    }

    /// <summary>
    /// Shows the free-text message and hides both result labels, so only one of the three labels is
    /// visible.
    /// </summary>
    public void SetQuickPassMessage(string str)
    {
        PassMessageSucceed.gameObject.SetActive(false);
        PassMessageFailed.gameObject.SetActive(false);
        QuickPassMessage.gameObject.SetActive(true);
        QuickPassMessage.text = str;
    }

    /// <summary>
    /// Hides the free-text message and shows either the success label or the failure label.
    /// </summary>
    public void SetQuckPassSucced(bool isSucced)
    {
        QuickPassMessage.gameObject.SetActive(false);
        PassMessageSucceed.gameObject.SetActive(isSucced);
        PassMessageFailed.gameObject.SetActive(!isSucced);
    }


    /// <summary>
    /// Fills the first three reward boxes from the config Reward entries. A box gets state 2 once
    /// ProgressPercent reaches its threshold and state 0 otherwise, and it is placed along the bar
    /// at its threshold.
    /// </summary>
    internal void SetInstanceProgressRewardInfo(List<Quaterex.ProjectM.Config.GuildInstanceLevelListInfoReward> list, Quaterex.ProjectM.Protocol.ProGuildInstanceInfo proGuildInstanceInfo, Quaterex.ProjectM.Config.ConfGuildInstanceLevelListInfo guildInstanceLevelListInfo)
    {
        for (int i = 0; i < 3; i++)
        {
            var one = list[i];
            var item = ItemBoxList[i];
            int state = 0;
            if (proGuildInstanceInfo.ProgressPercent >= guildInstanceLevelListInfo.Reward[i].Percent)
            {
                state = 2;
            }
            item.SetBoxProgressValue(guildInstanceLevelListInfo.Reward[i].Percent);
            item.SetBoxState(state);
            item.SetBoxItemId(guildInstanceLevelListInfo.Reward[i].ItemId);
            // Passes the event's current delegate value to the box, not a live subscription.
            item.SetBoxItemClickEvent(EventOnPveInstaceLevelsBoxItemClick);
            // Thresholds are in ten-thousandths, so 5000 / 100 gives the text "50 %".
            item.SetProgressStr((guildInstanceLevelListInfo.Reward[i].Percent / 100f).ToString() + " %");
            // Maps the threshold onto the bar's width centred on zero: with a width of 400 and a
            // Percent of 2500, the x position is -200 + 400 × 0.25 = -100, and y is kept.
            item.SetBoxPosition(new Vector3((int)(-(StarProgressBarFrontDown.width / 2f) + StarProgressBarFrontDown.width * (guildInstanceLevelListInfo.Reward[i].Percent / 10000f)), item.transform.localPosition.y));
        }
    }

    /// <summary>
    /// Fills one sprite slot per drop item and hides slots beyond the list; for example, with 4
    /// slots and 2 drops, slots 2 and 3 are hidden.
    /// </summary>
    internal void SetDropItemList(List<Quaterex.ProjectM.Protocol.ProDropItemInfo> dropItemList, Dictionary<string, Quaterex.ProjectM.Core.SpriteInfo> spriteDict)
    {
        for (int i = 0; i < DropItemSpriteList.Length; i++)
        {
            if (i > dropItemList.Count - 1)
            {
                DropItemSpriteList[i].gameObject.SetActive(false);
                continue;
            }

            var dropItem = dropItemList[i];
            string icon;
            string itemName;
            bool isPuzzle = false;
            // Fills icon, itemName and the puzzle flag from the drop info; the icon then selects
            // the sprite.
            Quaterex.ProjectM.Core.PlayerContext.GetDetailFromDropItemInfo(dropItem, out icon, out itemName, ref isPuzzle);
            DropItemSpriteList[i].SetValid(true);

            // icon must be a key in spriteDict, or the indexer throws.
            DropItemSpriteList[i].SetItem(itemName, spriteDict[icon], isPuzzle);
        }
    }

    /// <summary>
    /// Through ExcuteNextUpdate with argument 2, it resets the scroll view and then tweens the
    /// horizontal scroll bar from 0 to the selected level's fraction.
    /// </summary>
    internal void SetScrollValue(int currentSelectLevelIndex)
    {
        ExcuteNextUpdate(() =>
        {
            int lastLevelIndex = mClientGuildInstanceLevelInfoList.Count - 1;
            // This maps the index onto 0..1 across the first to last level. With 5 levels, index 2
            // gives 2 / 4 = 0.5; a single level stays at 0.
            float newValue = lastLevelIndex > 0 ? (float)currentSelectLevelIndex / lastLevelIndex : 0f;
            LevelPanel.ResetPosition();
            // iTween calls ItweenUpdateScrollViwValue by its string name over 0.3 seconds, so
            // renaming that method stops the scroll animation without a compile error.
            iTween.ValueTo(gameObject, iTween.Hash("from", 0, "to", newValue, "time", 0.3f, "onupdate", "ItweenUpdateScrollViwValue", "onupdatetarget", gameObject));
    
        }, 2);
    }

    /// <summary>
    /// iTween calls this on each update with the interpolated value, which is written to the scroll
    /// bar.
    /// </summary>
    private void ItweenUpdateScrollViwValue(float newValue)
    {
        LevelPanel.horizontalScrollBar.value = newValue;
    }

    /// <summary>
    /// Only deselects the items; it neither frees them nor empties the list.
    /// </summary>
    internal void CleanLevelItemUIList()
    {
        foreach (var item in LevelItemUIList)
        {
            item.SetSelected(false);
        }
    }

    /// <summary>
    /// Stops the countdown so the hidden label is no longer decremented.
    /// </summary>
    internal void HideTipsGuildPVEUI()
    {
        NeedCountDownPveLevelTime = false;
        TipsGuildPVEUI.SetActive(false);
    }

    /// <summary>
    /// Fills the popup labels at once. The root's scale is set to the TweenScale start value, and
    /// activation and the tween restart are deferred through ExcuteNextUpdate with argument 1. The
    /// countdown starts right away.
    /// </summary>
    internal void ShowTipsGuildPVEUI(string playerName, string playerGrade, int timeRemain)
    {
        TweenScale tweenScale = TipsGuildPVEUIRoot.GetComponent<TweenScale>();
        TipsGuildPVEUIRoot.transform.localScale = tweenScale.from;

        TipsGuildInfoPlayerName.text = playerName;
        TipsGuildInfoPlayerGrade.text = playerGrade;
        // The countdown later parses this text back as an integer, so it starts from timeRemain.
        TipsGuildInfoPveLevelTime.text = timeRemain.ToString();
        ExcuteNextUpdate(() =>
            {
                TipsGuildPVEUI.SetActive(true);
                tweenScale.ResetToBeginning();
                tweenScale.enabled = true;
            }, 1);

        NeedCountDownPveLevelTime = true;
    }

    /// <summary>
    /// Calls the base Update, then fires UpdatePerSecond at most once per frame when a second has
    /// accumulated.
    /// </summary>
    void Update()
    {
        base.Update();
        m_tickPerSecond += Time.deltaTime;
        if (m_tickPerSecond >= 1f)
        {
            // Subtracting one keeps the remainder, so 1.02 leaves 0.02 toward the next tick
            // instead of losing time.
            m_tickPerSecond--;
            UpdatePerSecond();
        }
    }

    /// <summary>
    /// While the countdown is on, it decrements the label value by one each second and stops at 0,
    /// so the label never goes negative.
    /// </summary>
    void UpdatePerSecond()
    {
        if (NeedCountDownPveLevelTime)
        {
            int currentTime = int.Parse(TipsGuildInfoPveLevelTime.text);
            if (currentTime > 0)
            {
                TipsGuildInfoPveLevelTime.text = (currentTime - 1).ToString();
            }          
        }
    }
}
