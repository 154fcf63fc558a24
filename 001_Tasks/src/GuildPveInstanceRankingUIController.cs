/*
 * Shows the guild PvE damage ranking list. SetGuildPveInstanceRankingInfo activates the panel,
 * returns every row to the pool and builds one row per rank entry in list order. It then asks the
 * grid to reposition and, in a deferred call, refreshes the panel and moves the scrollbar to its
 * start. Rows are pooled through free and used lists, and the close button is forwarded through
 * EventOnCloseButtonClick.
 */
using System;
using System.Collections.Generic;
using Quaterex.ProjectM.Protocol;
using UnityEngine;

public class GuildPveInstanceRankingUIController : UIControllerBase {

        
    [AutoBind]
    public UIButton CloseButton;
    [AutoBind]
    public GameObject ScrollwViewParentInstanceRankingRoot;
    [AutoBind]
    public GuildPveInstanceRankingItemUIController GuildPveInstanceRankingItemUIPrefab;

    #region 各种event
    public event Action<GuildPveInstanceRankingUIController> EventOnCloseButtonClick;
    #endregion

    //自动回收池
    List<UIControllerBase> ItemFreeList = new List<UIControllerBase>();
    /// <summary>
    /// Rows currently shown; FreeAllItem moves them all to ItemFreeList.
    /// </summary>
    List<UIControllerBase> ItemUsedList = new List<UIControllerBase>();

    public void Awake()
    {
        UIEventListener.Get(CloseButton.gameObject).onClick += OnCloseButtonClick;
    }

    public void AutoEventClearContext()
    {
        EventOnCloseButtonClick = null;
    }

    private void OnCloseButtonClick(GameObject go)
    {
        if (EventOnCloseButtonClick != null)
        {
            EventOnCloseButtonClick(this);
        }
    }



    internal void SetGuildPveInstanceRankingInfo(List<ProGuildInstanceDamageRankInfo> levelDamageRankInfoList)
    {
        gameObject.SetActive(true);
        // An empty input list leaves no rows, but the grid reposition and scroll reset below still
        // run.
        FreeAllItem<GuildPveInstanceRankingItemUIController>();
        int index = 0;
        foreach (ProGuildInstanceDamageRankInfo item in levelDamageRankInfoList)
        {
            GuildPveInstanceRankingItemUIController rankingItem = AllocateListItem<GuildPveInstanceRankingItemUIController>(GuildPveInstanceRankingItemUIPrefab.gameObject, GuildPveInstanceRankingItemUIPrefab.transform.parent.gameObject);
            // Zero-padded names keep the grid's name order equal to list order for reused rows.
            rankingItem.gameObject.name = (index++).ToString("000");
            rankingItem.SetDamageRankItemInfo(item);
        }
        // repositionNow makes the UIGrid lay out its children again on its own next update,
        // instead of immediately.
        GuildPveInstanceRankingItemUIPrefab.transform.parent.GetComponent<UIGrid>().repositionNow = true;
        // Deferred through ExcuteNextUpdate so the panel refresh and scroll reset run after this
        // call returns, once the grid has its reposition request.
        ExcuteNextUpdate(() =>
        {
            ScrollwViewParentInstanceRankingRoot.transform.GetComponent<UIPanel>().Refresh();
            UIScrollView uiScrollView = ScrollwViewParentInstanceRankingRoot.transform.GetComponent<UIScrollView>();
            // Sets the vertical scrollbar to 0, the start of the list.
            uiScrollView.verticalScrollBar.value = 0;
            uiScrollView.UpdateScrollbars();
        }, 10);
    }

    /// <summary>
    /// Only deactivates the panel; pooled rows stay in place until the next fill frees them.
    /// </summary>
    internal void HideGuildPveDamageRanking()
    {
        gameObject.SetActive(false);
    }

    #region ListItem回收池系统
    /// <summary>
    /// Same pooling as the selection panel: the front free row is reused, otherwise the prefab is
    /// instantiated under parent, and the row is recorded as used and activated.
    /// </summary>
    public T_UICtrl AllocateListItem<T_UICtrl>(GameObject prefab, GameObject parent) where T_UICtrl : UIControllerBase
    {
        T_UICtrl ctrl;
        if (ItemFreeList.Count > 0)
        {
            ctrl = ItemFreeList[0] as T_UICtrl;
            ItemUsedList.Add(ItemFreeList[0]);
            ItemFreeList.RemoveAt(0);
        }
        else
        {
            GameObject go = NGUITools.AddChild(parent, prefab);
            ctrl = go.GetComponent<T_UICtrl>();
            ItemUsedList.Add(ctrl);
        }

        ctrl.gameObject.SetActive(true);
        return ctrl;
    }

    /// <summary>
    /// Frees one row without calling ClearContext on it.
    /// </summary>
    public void FreeListItem<T_UICtrl>(T_UICtrl uiCtrl) where T_UICtrl : UIControllerBase
    {
        ItemUsedList.Remove(uiCtrl);
        ItemFreeList.Add(uiCtrl);
        uiCtrl.gameObject.SetActive(false);
    }

    /// <summary>
    /// Calls ClearContext on every used row, then deactivates it and moves it to the free list. The
    /// used list is cleared only after the loop.
    /// </summary>
    public void FreeAllItem<T_UICtrl>() where T_UICtrl : UIControllerBase
    {
        foreach (var item in ItemUsedList)
        {
            item.ClearContext();
            ItemFreeList.Add(item);
            item.gameObject.SetActive(false);
        }
        ItemUsedList.Clear();
    }
    #endregion

}
