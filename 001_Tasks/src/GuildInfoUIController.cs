/*
 * Shows a searchable list of guilds to join. UpdateGuildList refills a pooled set of
 * GuildItemUIController rows from brief guild messages, or shows NoneLabel when the list is empty.
 * Clicks on the main, create and search buttons and on any row's join button become public events;
 * the search event carries the input text and the join event carries the row's guild id. Rows move
 * between ItemUsedList and ItemFreeList rather than being destroyed, and freeing them calls
 * ClearContext on each row so its join subscriber is dropped before reuse.
 */
using UnityEngine;
using System;
using Quaterex.ProjectM.Protocol;
using System.Collections.Generic;

public class GuildInfoUIController : UIControllerBase
{

    [AutoBind]
    public UIButton MainUIButton;
    [AutoBind]
    public UIButton CreateGuildButton;
    [AutoBind]
    public UIButton SearchButton;

    #region search
    [AutoBind]
    public UIInput SearchUIInput;
    #endregion

    #region GuildInfoList
    [AutoBind]
    public UIGrid GuildItemUIRoot;
    [AutoBind]
    public UIScrollView GuildItemUIRootPanel;
    [AutoBind]
    public GameObject GuildItemUIPrefab;
    [AutoBind]
    public UILabel NoneLabel;
    #endregion



    #region Events
    
    public event Action EventOnMainUIButtonClick;
    public event Action EventOnCreateGuildButtonClick;
    public event Action<String> EventOnSearchButtonClick;

    public event Action<String> EventOnGuildItemJoinButtonClick;

    
    #endregion


    /// <summary>
    /// Hooks the three buttons once; the rows' join buttons are hooked on each refresh in
    /// UpdateGuildList.
    /// </summary>
    public void Awake()
    {
        UIEventListener.Get(this.MainUIButton.gameObject).onClick += OnMainUIButtonClick;
        UIEventListener.Get(this.CreateGuildButton.gameObject).onClick += OnCreateGuildButtonClick;
        UIEventListener.Get(this.SearchButton.gameObject).onClick += OnSearchButtonClick;
    }

    /// <summary>
    /// Drops only the outward subscribers. It does not free rows or hide the panel; HideAndClean
    /// does that.
    /// </summary>
    public override void ClearContext()
    {
        EventOnMainUIButtonClick = null;
        EventOnCreateGuildButtonClick = null;
        EventOnSearchButtonClick = null;
        EventOnGuildItemJoinButtonClick = null;
    }

    #region Inits

    internal void UpdateGuildList(List<ProGuildBriefInfo> proGuildBriefInfoList)
    {
        // Old rows go back to the pool first and the search box is cleared, so even an empty
        // result leaves no stale rows or text behind.
        this.FreeAllItem<GuildItemUIController>();
        SearchUIInput.value = string.Empty;
        // An empty list shows NoneLabel and returns before any layout or scroll reset.
        if (proGuildBriefInfoList.Count <= 0 )
        {
            NoneLabel.gameObject.SetActive(true);
            return;
        }
        else
        {
            NoneLabel.gameObject.SetActive(false);
        }

        for (int i = 0; i<proGuildBriefInfoList.Count; i++)
        {
            var guildItemUIController = this.AllocateListItem<GuildItemUIController>(GuildItemUIPrefab.gameObject, GuildItemUIRoot.gameObject);
            // Subscribing on every refresh does not stack handlers, because FreeAllItem calls the
            // row's ClearContext, which nulls its join event before the row is reused.
            guildItemUIController.EventOnJoinButtonClick += guildItemUIController_EventOnJoinButtonClick;
            guildItemUIController.SetGuildItemInfo(proGuildBriefInfoList[i]);
        }

        this.GuildItemUIRoot.repositionNow = true;

        // Queued to the next update so it runs after the grid's layout. It puts the vertical bar
        // at 0, applies a scroll delta of 1 and refreshes the scrollbars.
        ExcuteNextUpdate(() =>
        {
            this.GuildItemUIRootPanel.verticalScrollBar.value = 0;
            this.GuildItemUIRootPanel.Scroll(1);
            this.GuildItemUIRootPanel.UpdateScrollbars();
        });
    }

    /// <summary>
    /// Forwards a row's guild id unchanged to EventOnGuildItemJoinButtonClick.
    /// </summary>
    private void guildItemUIController_EventOnJoinButtonClick(string guildID)
    {
        if (EventOnGuildItemJoinButtonClick != null)
        {
            EventOnGuildItemJoinButtonClick(guildID);
        }
    }
    #endregion

    internal void HideAndClean()
    {
        this.FreeAllItem<GuildItemUIController>();
        this.gameObject.SetActive(false);
    }

    /// <summary>
    /// Reads the search box directly; since UpdateGuildList empties the box, this returns
    /// string.Empty right after a refresh.
    /// </summary>
    public string GetSearchUIInputValue()
    {
        return this.SearchUIInput.value;
    }

    #region Drag List

    /// <summary>
    /// Reuses the first free row or creates one from the prefab under parent, then marks it used
    /// and activates it.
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
        // Frees every used row regardless of the type argument; ClearContext on
        // GuildItemUIController removes its join subscriber.
        foreach (var ctrl in this.ItemUsedList)
        {
            ctrl.ClearContext();
            this.ItemFreeList.Add(ctrl);
            ctrl.gameObject.SetActive(false);
        }
        this.ItemUsedList.Clear();
    }


    #endregion

    /// <summary>
    /// Pool lists used by the Drag List methods above. Field initializers run before Awake, so
    /// their place in the class does not matter.
    /// </summary>
    List<UIControllerBase> ItemFreeList = new List<UIControllerBase>();
    List<UIControllerBase> ItemUsedList = new List<UIControllerBase>();

    #region Events
    private void OnMainUIButtonClick(GameObject go)
    {
        if (EventOnMainUIButtonClick != null)
        {
            EventOnMainUIButtonClick();
        }
    }
    private void OnCreateGuildButtonClick(GameObject go)
    {
        if (EventOnCreateGuildButtonClick != null)
        {
            EventOnCreateGuildButtonClick();
        }
    }
    /// <summary>
    /// Passes the input's current text, which may be empty, to subscribers.
    /// </summary>
    private void OnSearchButtonClick(GameObject go)
    {
        if (EventOnSearchButtonClick != null)
        {
            EventOnSearchButtonClick(this.SearchUIInput.value);
        }
    }

    #endregion

}
