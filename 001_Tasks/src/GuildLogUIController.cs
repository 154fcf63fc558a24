/*
 * Shows a list of guild events, one line object per event, and reuses those objects between
 * updates. UpdateGuilLog first returns every shown line to a free pool. It then takes one line per
 * event, reusing pooled lines before cloning the prefab under the prefab's own parent, and finally
 * asks that parent's UIGrid to lay the lines out again.
 */
using System.Collections.Generic;
using Quaterex.ProjectM.Protocol;
using UnityEngine;

/// <summary>
/// Guild log panel: one pooled line per event, cloned from the line prefab under its grid.
/// </summary>
public class GuildLogUIController : UIControllerBase
{
    [AutoBind]
    public GuildLogItemUIController GuildLogItemUIPrefab;

    /// <summary>
    /// Hidden lines ready for reuse; FreeAllItem fills it and AllocateListItem takes from its
    /// front.
    /// </summary>
    List<UIControllerBase> ItemFreeList = new List<UIControllerBase>();
    List<UIControllerBase> ItemUsedList = new List<UIControllerBase>();

    internal void UpdateGuilLog(List<ProGuildEventInfo> proGuildEventInfoList)
    {
        FreeAllItem<GuildLogItemUIController>();
        // The prefab is a hidden template inside the same grid. Clones of an inactive object start
        // inactive, so AllocateListItem activates each line itself.
        GuildLogItemUIPrefab.gameObject.SetActive(false);
        for (int i = 0; i < proGuildEventInfoList.Count; i++)
        {
            var item = AllocateListItem<GuildLogItemUIController>(GuildLogItemUIPrefab.gameObject, GuildLogItemUIPrefab.transform.parent.gameObject);
            // Zero-padded index, so the line for event 7 is named "007".
            item.name = i.ToString("000");
            item.UpdateLog(proGuildEventInfoList[i]);
        }
        GuildLogItemUIPrefab.transform.parent.GetComponent<UIGrid>().repositionNow = true;
    }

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
}
