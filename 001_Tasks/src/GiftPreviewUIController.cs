/*
 * Builds the gift preview panel: InitWithList fills a grid with one pooled entry per drop item,
 * reusing entries made on earlier calls and hiding any surplus, then asks the grid to lay itself
 * out again. SetGetItemUIEffect hides the panel at zero scale and later replays its scale tween.
 * The close button is forwarded to EventOnCloseButtonClik.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using Quaterex.ProjectM.Config;
using Quaterex.ProjectM.Core;
using Quaterex.ProjectM.Protocol;

public class GiftPreviewUIController : UIControllerBase
{   
    [AutoBind]
    public UILabel NameLabel;
    [AutoBind]
    public UIButton CloseButton;
    [AutoBind("Assets/ArtistAssets/Prefabs/UI/GiftPreviewItemPrefab.prefab", AutoBindAttribute.BindRange.InProject)]
    [UnbindDependence]
    public GameObject ItemPrefab;
    [AutoBind]
    public GameObject ItemRoot;

   public event Action EventOnCloseButtonClik;
    /// <summary>
    /// Entries created so far, in grid order; the list only grows, and entries beyond the current
    /// item count are deactivated rather than destroyed.
    /// </summary>
    List<GiftPreviewItemUIController> giftPreviewItemUIControllerList = new List<GiftPreviewItemUIController>();
   
    private void Awake()
    {
        UIEventListener.Get(CloseButton.gameObject).onClick += OnCloseButtonClick;
    }

    public void SetName(string strName)
    {
        NameLabel.text = strName;
    }

    public void InitWithList(List<ProDropItemInfo> itemList, Dictionary<string,SpriteInfo> spriteDict)
    {
        for (int i = 0; i < itemList.Count;i++ )
        {
            GiftPreviewItemUIController itemController;
            // A new entry is instantiated from ItemPrefab under ItemRoot only when the pool is
            // shorter than the item list.
            if (i >= giftPreviewItemUIControllerList.Count)
            {
                GameObject itemUIObj = NGUITools.AddChild(ItemRoot, ItemPrefab);
                itemController = itemUIObj.GetComponent<GiftPreviewItemUIController>();
                giftPreviewItemUIControllerList.Add(itemController);
            }
            else
            {
                itemController = giftPreviewItemUIControllerList[i];
            }
            
            string icon = null;
            string name = null;
            string description = null;
            bool isPuzzle = false;
            PlayerContext.GetDetailFromItemIdAndType((ItemType)itemList[i].Type ,itemList[i].Id ,out icon, out name, out description, ref isPuzzle);

            itemController.gameObject.SetActive(true);
            // The indexer throws KeyNotFoundException if the resolved icon key is absent from
            // spriteDict, so every item's icon must already be in the dictionary.
            itemController.UpdateItemInfo(name, description, spriteDict[icon], (int)itemList[i].Num,isPuzzle);            
        }
        // Example: 5 pooled entries and 3 items give dif 2, hiding entries 3 and 4; when there are
        // more items than pooled entries, dif is negative and nothing is hidden.
        int dif = giftPreviewItemUIControllerList.Count - itemList.Count;
        if (dif > 0)
        {
            for (int i = 0; i < dif;i++ )
            {
                giftPreviewItemUIControllerList[i + itemList.Count].gameObject.SetActive(false);
            }
        }

         ItemRoot.GetComponent<UIGrid>().repositionNow = true;
    }

    public void SetGetItemUIEffect()
    {
        //因为设置了effect会导致弹板位置出现偏移，所以这里只用scale
        gameObject.transform.localScale = Vector3.zero;
        //第3、4帧scale还是0，不能放在显示的时候
        ExcuteNextUpdate(()=>
        {
            // Without a TweenScale component the panel stays at scale zero; sampling at 0 applies
            // the tween's start value before it is enabled, so playback begins from the start.
            TweenScale tween = gameObject.GetComponent<TweenScale>();  
            if(tween != null)
            {
                tween.ResetToBeginning();
                tween.Sample(0, false);
                tween.enabled = true;
            }
        },9);

    }

    public void OnCloseButtonClick(GameObject go)
    {
        if(EventOnCloseButtonClik != null)
        {
            EventOnCloseButtonClik();
        }
    }
}
