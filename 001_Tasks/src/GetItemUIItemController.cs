/*
 * Fills one reward-slot widget from one of several item sources, showing an icon, a name, a count
 * and a fragment marker, and reports clicks on the icon with the item's type and id. Each Set
 * method first records _itemType and _itemId. It then looks the icon key up in the caller's sprite
 * dictionary and hands the result to SetIcon, which clears the sprite when nothing was found.
 * Awake hooks the icon's click to OnIconSpriteClick, which raises eventOnIconSpriteClick with
 * whatever the most recent Set call stored. SetIconSpriteClickAction replaces any subscribers with
 * one handler, and ClearContext drops them and blanks the icon.
 */
using System;
using Quaterex.ProjectM.Config;
using Quaterex.ProjectM.Core;
using Quaterex.ProjectM.LogicData;
using Quaterex.ProjectM.Protocol;
using Quaterex.ProjectM.ClientLogicData;
using UnityEngine;
using System.Collections.Generic;

public class GetItemUIItemController : UIControllerBase
{
    [AutoBind]
    public UISprite IconSprite;

    [AutoBind]
    public UILabel NameLabel;

    [AutoBind]
    public UILabel NumberValueLabel;

    [AutoBind]
    public GameObject PuzzleSprite;

    /// <summary>
    /// Raised from OnIconSpriteClick with the type and id saved by the latest Set call; before any
    /// Set call these are the default ItemType value and 0.
    /// </summary>
    [HideInInspector]
    public event Action<ItemType, int> eventOnIconSpriteClick;
	private void Awake()
	{
        
		// The listener is attached in Awake rather than in a Set method, so it is registered once
		// per component however often the slot is refilled.
		UIEventListener.Get (IconSprite.gameObject).onClick += OnIconSpriteClick;
	}

    /// <summary>
    /// Identity of the item currently shown; every Set method overwrites it, and it is read only
    /// when the icon is clicked.
    /// </summary>
    ItemType _itemType;
    int _itemId;
    /// <summary>
    /// Resolves a protocol drop entry through PlayerContext, which fills icon, name and the
    /// fragment flag and returns whether the item was found; needShowDropNum false leaves the count
    /// label blank instead of showing Num.
    /// </summary>
    public void SetDropItem(ProDropItemInfo dropItemInfo,Dictionary<string,SpriteInfo> spriteDict, bool needShowDropNum = true)
    {
        _itemType = (ItemType)dropItemInfo.Type;
        _itemId = dropItemInfo.Id;
        string icon = null;
        string name = null;
        bool isPuzzle = false;
        // isPuzzle starts false and is passed by ref, so the fallback branch hides the fragment
        // marker unless the lookup itself set the flag.
        if (PlayerContext.GetDetailFromDropItemInfo(dropItemInfo, out icon, out name, ref isPuzzle))
        {
            SpriteInfo sprite = null; 
            // Dictionary lookups throw on a null key, so this guard also skips empty keys; a
            // skipped or missing key leaves sprite null and SetIcon then clears the icon.
            if (!string.IsNullOrEmpty(icon))
            {
                spriteDict.TryGetValue(icon, out sprite);                
            }
            SetIcon(sprite);
            if (NameLabel != null)
            {
                // For fragments the text of the "Fragment" string-table entry is appended directly
                // after the item name.
                NameLabel.text = isPuzzle ? name + LogicDataHelper.ConfigDataLoader.GetStringTableInfo("Fragment", string.Empty).Value : name;
            }
            if (needShowDropNum)
            {
                NumberValueLabel.text = dropItemInfo.Num.ToString();
            }
            else
            {
                NumberValueLabel.text = string.Empty;
            }

            PuzzleSprite.SetActive(isPuzzle);

        }
        else
        {
            // Lookup failed: the icon is not touched, so it keeps its previous sprite, and the raw
            // item id is shown in place of a name.
            if (NameLabel != null)
            {
                NameLabel.text = dropItemInfo.Id.ToString();
            }
            if (needShowDropNum)
            {
                NumberValueLabel.text = dropItemInfo.Num.ToString();
            }
            else
            {
                NumberValueLabel.text = string.Empty;
            }
            PuzzleSprite.SetActive(isPuzzle);
        }
    }

    /// <summary>
    /// Same layout as SetDropItem, but the activity reward entry already carries icon path, name,
    /// count and fragment flag, so no PlayerContext lookup is made; here every label and the marker
    /// are null-checked before use.
    /// </summary>
    public void SetDaoChangRewardItem(ClientDaoChangActivity.DaoChangRewardItemInfo dropIteminfo, Dictionary<string, SpriteInfo> spriteDict, bool needShowDropNum = true)
    {
        _itemType = dropIteminfo.ItemType;
        _itemId = dropIteminfo.ItemId;

        string icon = dropIteminfo.IconPath;
        string name = dropIteminfo.ItemName;
        bool isPuzzle = dropIteminfo.IsFragment;

        SpriteInfo sprite = null;
        if (!string.IsNullOrEmpty(icon))
        {
            spriteDict.TryGetValue(icon, out sprite);
        }
        SetIcon(sprite);
        if (NameLabel != null)
        {
            NameLabel.text = isPuzzle ? name + LogicDataHelper.ConfigDataLoader.GetStringTableInfo("Fragment", string.Empty).Value : name;
        }

        if (NumberValueLabel != null)
        {
            if (needShowDropNum)
            {
                NumberValueLabel.text = dropIteminfo.ItemNum.ToString();
            }
            else
            {
                NumberValueLabel.text = string.Empty;
            }
        }

        if (PuzzleSprite != null)
        {
            PuzzleSprite.SetActive(isPuzzle);
        }
    }

    /// <summary>
    /// This setter and the equip, kongfu and item setters below share one shape: the method fixes
    /// the type, the caller supplies the count, and only the fragment variants show the marker.
    /// </summary>
    public void SetCard(ClientCardInfo card, int count, Dictionary<string, SpriteInfo> spriteDict)
    {
        _itemType = ItemType.ItemType_Card;
        _itemId = card.CardId;

        SpriteInfo sprite = null;
        // There is no empty-key guard here, so the card picture config's icon key must be non-null
        // or TryGetValue throws.
        spriteDict.TryGetValue(card.confCardPictureInfo.IconRes, out sprite);

        SetIcon(sprite);

        if (NameLabel != null)
        {
            NameLabel.text = card.CardName;
        }     

        NumberValueLabel.text = count.ToString();

        PuzzleSprite.SetActive(false);

    }

    /// <summary>
    /// The stored id is the card's own id, so a click handler tells a card from its fragment only
    /// by the ItemType_CardFragment type.
    /// </summary>
    public void SetCardFragment(ClientCardFragmentInfo cardFragment, int count, Dictionary<string, SpriteInfo> spriteDict)
    {
        _itemType = ItemType.ItemType_CardFragment;
        _itemId = cardFragment.CardId;

        SpriteInfo sprite = null;
        spriteDict.TryGetValue(cardFragment.confCardPictureInfo.IconRes, out sprite);

        SetIcon(sprite);

        if (NameLabel != null)
        {
            NameLabel.text = cardFragment.CardName;
        }

        NumberValueLabel.text = count.ToString();

        PuzzleSprite.SetActive(true);
    }

    public void SetEquip(ClientEquipInfo equip, int count, Dictionary<string, SpriteInfo> spriteDict)
    {
        _itemType = ItemType.ItemType_Equip;
        _itemId = equip.EquipId;
        SpriteInfo sprite = null;
        spriteDict.TryGetValue(equip.ConfEquipInfo.IconRes, out sprite);

        SetIcon(sprite);

        if (NameLabel != null)
        {
            NameLabel.text = equip.ConfEquipInfo.Name;
        }

        NumberValueLabel.text = count.ToString();

        PuzzleSprite.SetActive(false);
    }

    public void SetEquipFragment(ClientEquipFragmentInfo equipFragment, int count, Dictionary<string, SpriteInfo> spriteDict)
    {
        _itemType = ItemType.ItemType_EquipFragment;
        _itemId = equipFragment.EquipId;
        SpriteInfo sprite = null;
        spriteDict.TryGetValue(equipFragment.ConfEquipInfo.IconRes, out sprite);

        SetIcon(sprite);

        if (NameLabel != null)
        {
            NameLabel.text = equipFragment.ConfEquipInfo.Name;
        }

        NumberValueLabel.text = count.ToString();

        PuzzleSprite.SetActive(true);
    }

    public void SetKongfu(ClientKongfuInfo kongfu, int count, Dictionary<string, SpriteInfo> spriteDict)
    {
        _itemType = ItemType.ItemType_Kongfu;
        _itemId = kongfu.KongfuId;
        SpriteInfo sprite = null;
        spriteDict.TryGetValue(kongfu.ConfKongfuInfo.IconRes, out sprite);

        SetIcon(sprite);

        if (NameLabel != null)
        {
            NameLabel.text = kongfu.ConfKongfuInfo.Name;
        }

        NumberValueLabel.text = count.ToString();

        PuzzleSprite.SetActive(false);
    }

    public void SetKongfuFragment(ClientKongfuFragmentInfo kongfuFragment, int count, Dictionary<string, SpriteInfo> spriteDict)
    {
        _itemType = ItemType.ItemType_KongfuFragment;
        _itemId = kongfuFragment.KongfuId;
        SpriteInfo sprite = null;
        spriteDict.TryGetValue(kongfuFragment.ConfKongfuInfo.IconRes, out sprite);

        SetIcon(sprite);

        if (NameLabel != null)
        {
            NameLabel.text = kongfuFragment.ConfKongfuInfo.Name;
        }

        NumberValueLabel.text = count.ToString();

        PuzzleSprite.SetActive(true);
    }


    /// <summary>
    /// The stored id is confItem.ID, the id from the item's config entry.
    /// </summary>
    public void SetItem(ClientItemInfo item, int count, Dictionary<string, SpriteInfo> spriteDict)
    {
        _itemType = ItemType.ItemType_Item;
        _itemId = item.confItem.ID;
        SpriteInfo sprite = null;
        spriteDict.TryGetValue(item.confItem.Icon, out sprite);

        SetIcon(sprite);

        if (NameLabel != null)
        {
            NameLabel.text = item.confItem.Name;
        }

        NumberValueLabel.text = count.ToString();

        PuzzleSprite.SetActive(false);
    }

    /// <summary>
    /// Resolves the gift box entry by type and id through PlayerContext; if that lookup fails, only
    /// the stored type and id change and the slot keeps what it showed before.
    /// </summary>
    public void SetFirstRechargeGiftItem(ConfFirstRechargeGiftBox giftBox, Dictionary<string, SpriteInfo> spriteDict)
    {

		_itemType = giftBox.ItemType;
		_itemId = giftBox.ItemId;

        string icon = null;
        string name = null;
        bool isPuzzle = false;
        if (PlayerContext.GetDetailFromItemIdAndType(giftBox.ItemType, giftBox.ItemId, out icon, out name, ref isPuzzle))
        {
            SpriteInfo sprite = null;
            // The icon is replaced only when the key is found, so a missing key keeps the previous
            // sprite instead of clearing it; the name gets no fragment suffix here even when
            // isPuzzle is true.
            if (spriteDict.TryGetValue(icon, out sprite))
            {
                SetIcon(sprite);
            }

            if (NameLabel != null)
            {
                NameLabel.text = name;
            }

            NumberValueLabel.text = giftBox.ItemNum.ToString();

            PuzzleSprite.SetActive(isPuzzle);
        }
    }

    /// <summary>
    /// Clearing both atlas and sprite name on null keeps a reused slot from showing a stale icon.
    /// </summary>
    void SetIcon(SpriteInfo sprite)
    {
        if (sprite != null)
        {
            IconSprite.atlas = sprite.atlas;
            IconSprite.spriteName = sprite.spriteName;
        }
        else
        {
            IconSprite.atlas = null;
            IconSprite.spriteName = string.Empty;
        }
    }

    /// <summary>
    /// Drops every click subscriber and blanks the icon; the labels and fragment marker keep their
    /// last values.
    /// </summary>
    public void ClearContext()
    {
        eventOnIconSpriteClick = null;
        SetIcon(null);
    }

	/// <summary>
	/// Nulling the event first makes this a replace rather than an add, so repeated calls on a
	/// reused slot never stack callbacks; passing null leaves no handler.
	/// </summary>
	public void SetIconSpriteClickAction(Action<ItemType, int> action)
	{
		eventOnIconSpriteClick = null;
		eventOnIconSpriteClick += action;
	}


	private void OnIconSpriteClick(GameObject go)
	{
		// With no subscriber the click is ignored.
		if (eventOnIconSpriteClick != null) {
			eventOnIconSpriteClick (_itemType,_itemId);
		}
	}
}
