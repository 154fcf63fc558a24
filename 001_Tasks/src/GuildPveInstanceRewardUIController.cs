/*
 * Shows a reward popup with a progress figure and up to three reward slots, each with an icon and
 * a count. Close and Confirm clicks are turned into events that carry the controller.
 * SetPveInstanceRewardInfo makes the popup visible and fills the slots, and Hide deactivates it
 * again.
 */
using System.Collections.Generic;
using Quaterex.ProjectM.Core;
using Quaterex.ProjectM.Protocol;
using UnityEngine;

public class GuildPveInstanceRewardUIController : UIControllerBase
{
    [AutoBind]
    public UIButton CloseButton;
    [AutoBind]
    public UIButton ConfirmButton;
    [AutoBind]
    public UILabel SelectProgressLabel;

    /// <summary>
    /// These are parallel lists: index i of each list is the same slot, and each list needs at
    /// least as many entries as the rewards shown, up to three.
    /// </summary>
    public System.Collections.Generic.List<UISprite> ItemSpriteList = new List<UISprite>();
    public System.Collections.Generic.List<UILabel> ItemCountUILabelList = new List<UILabel>();
    #region Events

    public event System.Action<GuildPveInstanceRewardUIController> EventOnCloseButtonClick;
    public event System.Action<GuildPveInstanceRewardUIController> EventOnConfirmButtonClick;

    #endregion Events

    #region Unity callback

    public void Awake()
    {
        UIEventListener.Get(CloseButton.gameObject).onClick += OnCloseButtonClick;
        UIEventListener.Get(ConfirmButton.gameObject).onClick += OnConfirmButtonClick;
    }

    #endregion Unity callback

    #region uFrame Event

    /// <summary>
    /// Unsubscribes both events, so handlers from an earlier use are not called.
    /// </summary>
    public void AutoEventClearContext()
    {
        EventOnCloseButtonClick = null;
        EventOnConfirmButtonClick = null;
    }

    #endregion uFrame Event

    #region EventHandle

    /// <summary>
    /// Raises the close event with this controller, and does nothing without a subscriber.
    /// </summary>
    private void OnCloseButtonClick(GameObject go)
    {
        if (EventOnCloseButtonClick != null)
        {
            EventOnCloseButtonClick(this);
        }
    }
    private void OnConfirmButtonClick(GameObject go)
    {
        if (EventOnConfirmButtonClick != null)
        {
            EventOnConfirmButtonClick(this);
        }
    }
    #endregion EventHandle

    public void SetPveInstanceRewardInfo(float progressValue, List<ProDropItemInfo> rewardList, Dictionary<string, SpriteInfo> spriteDict)
    {
        // Activates itself first, so callers only need this call to open the popup.
        gameObject.SetActive(true);

        // Hides every slot, so slots beyond the reward count stay hidden.
        foreach (var itemSprite in ItemSpriteList)
        {
            itemSprite.gameObject.SetActive(false);
        }

        // No scaling is done: 75 shows as 75%, and 0.75 as 0.75%.
        SelectProgressLabel.text = progressValue.ToString() + "%";
        // At most three rewards are shown, whatever the list length.
        for (int i = 0; i < rewardList.Count && i < 3; ++i)
        {
            ProDropItemInfo dropItemInfo = rewardList[i];
            string icon;
            string itemName;
            bool isFragment = false;
            // If the lookup fails or no sprite matches the icon, the slot keeps its earlier sprite
            // but is still shown with the count.
            if (PlayerContext.GetDetailFromDropItemInfo(dropItemInfo, out icon, out itemName, ref isFragment))
            {
                SpriteInfo iconSprite = null;
                if (!string.IsNullOrEmpty(icon))
                {
                    spriteDict.TryGetValue(icon, out iconSprite);
                }
                if (iconSprite != null)
                {
                    ItemSpriteList[i].atlas = iconSprite.atlas;
                    ItemSpriteList[i].spriteName = iconSprite.spriteName;
                }
            }
            ItemSpriteList[i].gameObject.SetActive(true);
            ItemCountUILabelList[i].text = dropItemInfo.Num.ToString();
        }
    }

    internal void Hide()
    {
        // Only deactivates the popup; slot contents stay until the next SetPveInstanceRewardInfo.
        gameObject.SetActive(false);
    }
}
