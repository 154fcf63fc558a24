/*
 * Shows one gift-preview entry: UpdateItemInfo copies name, description, count and icon onto the
 * bound widgets and toggles the fragment marker, while SetItemName changes only the name.
 */
using UnityEngine;
using Quaterex.ProjectM.Core;
using Quaterex.ProjectM.Config;

public class GiftPreviewItemUIController : UIControllerBase
{

    [AutoBind]
    public UISprite ItemSprite;   
    [AutoBind]
    public UILabel ItemNumberValueLabel;
    [AutoBind]
    public UILabel NameValueLabel;   
    [AutoBind]
    public UILabel ItemInfoLabel;    
    [AutoBind]
    public UISprite Puzzle;

    /// <summary>
    /// spriteInfo is dereferenced directly, so the caller must pass a non-null sprite; leaving
    /// isPuzzle out hides the marker.
    /// </summary>
    public void UpdateItemInfo(string itemName,string itemInfo,SpriteInfo spriteInfo ,int num,bool isPuzzle = false)
    {        
        ItemSprite.atlas = spriteInfo.atlas;
        ItemSprite.spriteName = spriteInfo.spriteName;
        ItemNumberValueLabel.text = num.ToString();        
        ItemInfoLabel.text = itemInfo;
        NameValueLabel.text = itemName;
        Puzzle.gameObject.SetActive(isPuzzle);
    }

    public void SetItemName(string name)
    {
        NameValueLabel.text = name;
    }
}
