using UnityEngine;
using Quaterex.ProjectM.Config;
using Quaterex.ProjectM.Core;

/// <summary>
/// One required-item slot of the meridian page: the item's icon and "owned/needed" count. The
/// slot keeps the type and id of the item it stands for until ClearContext.
/// </summary>
public class CardInfoUINeedItemSubController : UIControllerBase
{
    [AutoBind]
    public UISprite ItemSprite;
    [AutoBind]
    public UILabel ItemNumLabel;

    public ItemType ItemType { get; private set; }
    public int ItemId { get; private set; }

    public void SetItemInfoNum(uint haveCount, uint needCount)
    {
        ItemNumLabel.text = haveCount + "/" + needCount;
    }

    public void SetBaseItemInfo(ItemType itemType, int itemId)
    {
        ItemType = itemType;
        ItemId = itemId;
    }

    public void SetItemSprite(SpriteInfo itemSprite)
    {
        ItemSprite.atlas = itemSprite.atlas;
        ItemSprite.spriteName = itemSprite.spriteName;
    }

    public override void ClearContext()
    {
        ItemType = default(ItemType);
        ItemId = 0;
        base.ClearContext();
    }
}
