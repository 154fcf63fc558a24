using Quaterex.ProjectM.Core;
using UnityEngine;

/// <summary>
/// One drop-item slot of a dungeon level: icon, name and fragment mark.
/// </summary>
public class PveInstanceLevelsBonusItemController : UIControllerBase
{
    [AutoBind]
    public UISprite IconSprite;
    [AutoBind]
    public UILabel NameLabel;
    [AutoBind]
    public GameObject FragmentMark;

    /// <summary>
    /// Slots past the drop list are hidden by the screen, so a valid slot is shown again here.
    /// </summary>
    internal void SetValid(bool isValid)
    {
        gameObject.SetActive(isValid);
    }

    internal void SetItem(string itemName, SpriteInfo icon, bool isFragment)
    {
        NameLabel.text = itemName;
        IconSprite.atlas = icon.atlas;
        IconSprite.spriteName = icon.spriteName;
        FragmentMark.SetActive(isFragment);
    }
}
