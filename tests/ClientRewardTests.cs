/*
 * Tests the reward cell, the gift preview popup, the drop-source entry and the PVE event hub.
 * Names and texts such as "Tiger Fist Fragment" come from the loaded config data, while the
 * Sprites map shows which sprite key a controller used. Where a test adds components to a loaded
 * asset, later instances carry them, and Engine frames advance the tweens and delayed callbacks.
 */
using System.Collections.Generic;
using Quaterex.ProjectM.ClientLogicData;
using Quaterex.ProjectM.Config;
using Quaterex.ProjectM.Core;
using Quaterex.ProjectM.LogicData;
using Quaterex.ProjectM.Protocol;
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

public class ClientRewardTests
{
    const string UI = "Assets/ArtistAssets/Prefabs/UI/";

    static GameObject Prefab(string name) { return (GameObject)Resources.Load(UI + name + ".prefab"); }

    static T Open<T>(string prefab) where T : Component
    {
        return ((GameObject)Object.Instantiate(Prefab(prefab))).GetComponent<T>();
    }

    /// <summary>
    /// Each key maps to the key plus "_sprite", so an assertion can tell which key the cell chose.
    /// </summary>
    static Dictionary<string, SpriteInfo> Sprites()
    {
        var dict = new Dictionary<string, SpriteInfo>();
        foreach (var key in new[] { "Card_ZhaoYun", "Equip_IronSword", "Kongfu_TigerFist", "Item_StrengthPill", "ItemType_GameMoney" })
            dict[key] = new SpriteInfo { spriteName = key + "_sprite" };
        return dict;
    }

    static ProDropItemInfo Drop(ItemType type, int id, uint num) { return new ProDropItemInfo { Type = (int)type, Id = id, Num = num }; }

    [Fact]
    public void RewardCellShowsDropFragmentAndFirstRechargeBoxAndReportsIconTap()
    {
        var cell = Open<GetItemUIItemController>("GetItemUIItemPrefab");
        var tapped = new List<(ItemType, int)>();
        // The tap callback records the type and id, so the final check shows what each tapped icon
        // reports.
        cell.SetIconSpriteClickAction((type, id) => tapped.Add((type, id)));

        // A kongfu fragment uses the kongfu's own sprite with the puzzle overlay shown.
        cell.SetDropItem(Drop(ItemType.ItemType_KongfuFragment, 301, 3), Sprites());
        Assert.Equal(("Kongfu_TigerFist_sprite", "Tiger Fist Fragment", "3", true),
            (cell.IconSprite.spriteName, cell.NameLabel.text, cell.NumberValueLabel.text, cell.PuzzleSprite.activeSelf));
        cell.IconSprite.gameObject.SendMessage("OnClick");

        // A card fragment shows the card's sprite and the count given here, and its tap reports
        // CardFragment with card id 101.
        cell.SetCardFragment(new ClientCardFragmentInfo(101), 4, Sprites());
        Assert.Equal(("Card_ZhaoYun_sprite", "Zhao Yun", "4", true),
            (cell.IconSprite.spriteName, cell.NameLabel.text, cell.NumberValueLabel.text, cell.PuzzleSprite.activeSelf));
        cell.IconSprite.gameObject.SendMessage("OnClick");

        cell.SetDropItem(Drop(ItemType.ItemType_GameMoney, 0, 500), Sprites());
        Assert.Equal(("ItemType_GameMoney_sprite", "Silver", "500", false),
            (cell.IconSprite.spriteName, cell.NameLabel.text, cell.NumberValueLabel.text, cell.PuzzleSprite.activeSelf));

        // First-recharge box 2 resolves to item 401 with a count of 5, and its tap reports
        // ItemType_Item, 401.
        cell.SetFirstRechargeGiftItem(LogicDataHelper.ConfigDataLoader.GetFirstRechargeGiftBox(2), Sprites());
        Assert.Equal(("Item_StrengthPill_sprite", "Strength Pill", "5", false),
            (cell.IconSprite.spriteName, cell.NameLabel.text, cell.NumberValueLabel.text, cell.PuzzleSprite.activeSelf));
        cell.IconSprite.gameObject.SendMessage("OnClick");

        Assert.Equal(new[] { (ItemType.ItemType_KongfuFragment, 301), (ItemType.ItemType_CardFragment, 101), (ItemType.ItemType_Item, 401) }, tapped);
    }

    [Fact]
    public void UnresolvedDropShowsItsIdAndCount()
    {
        var cell = Open<GetItemUIItemController>("GetItemUIItemPrefab");
        // An id that resolves to nothing shows the raw id as its name.
        cell.SetDropItem(Drop(ItemType.ItemType_Equip, 999, 2), Sprites());
        Assert.Equal(("999", "2"), (cell.NameLabel.text, cell.NumberValueLabel.text));
        // With the last argument false, the count label is left empty.
        cell.SetDropItem(Drop(ItemType.ItemType_Item, 1, 50), Sprites(), false);
        Assert.Equal(("1", ""), (cell.NameLabel.text, cell.NumberValueLabel.text));
    }

    [Fact]
    public void GiftPreviewPoolsCellsOnItsGridAndScalesIn()
    {
        var asset = Prefab("GiftPreviewPrefab");
        asset.AddComponent<GiftPreviewUIController>().ItemPrefab = Prefab("GiftPreviewItemPrefab");
        // Scaling from zero, and disabled until SetGetItemUIEffect starts it, makes the popup's
        // grow-in measurable.
        var scaleIn = asset.AddComponent<TweenScale>();
        scaleIn.from = Vector3.zero;
        scaleIn.enabled = false;
        var popup = Open<GiftPreviewUIController>("GiftPreviewPrefab");

        popup.InitWithList(new List<ProDropItemInfo> { Drop(ItemType.ItemType_Card, 101, 1), Drop(ItemType.ItemType_EquipFragment, 201, 6), Drop(ItemType.ItemType_Item, 401, 2) }, Sprites());
        popup.SetGetItemUIEffect();
        Assert.Equal(Vector3.zero, popup.transform.localScale);
        Engine.RunFrame();
        // Passing true also returns inactive cells, which the pooling check below relies on.
        var cells = popup.ItemRoot.GetComponentsInChildren<GiftPreviewItemUIController>(true);
        // After one frame the grid has laid the three cells 200 apart going down.
        Assert.Equal(new[] { 0f, -200f, -400f }, System.Array.ConvertAll(cells, c => c.transform.localPosition.y));
        Assert.Equal(("Iron Sword", "A plain iron sword.", "6", "Equip_IronSword_sprite", true),
            (cells[1].NameValueLabel.text, cells[1].ItemInfoLabel.text, cells[1].ItemNumberValueLabel.text, cells[1].ItemSprite.spriteName, cells[1].Puzzle.gameObject.activeSelf));

        Engine.RunFrames(7);
        // Seven frames later the scale is still zero, so the tween starts after a delay and
        // reaches one within the next forty frames.
        Assert.Equal(Vector3.zero, popup.transform.localScale);
        Engine.RunFrames(40);
        Assert.Equal(Vector3.one, popup.transform.localScale);

        // A shorter list reuses the existing cells: there are still three, only the first is
        // active and it is relabelled.
        popup.InitWithList(new List<ProDropItemInfo> { Drop(ItemType.ItemType_Kongfu, 301, 1) }, Sprites());
        var grid = popup.ItemRoot.GetComponent<UIGrid>();
        // The grid is only flagged for repositioning, and the flag is cleared on the next frame.
        Assert.True(grid.repositionNow);
        Engine.RunFrame();
        Assert.False(grid.repositionNow);
        Assert.Equal(3, popup.ItemRoot.GetComponentsInChildren<GiftPreviewItemUIController>(true).Length);
        Assert.Equal(new[] { true, false, false }, System.Array.ConvertAll(cells, c => c.gameObject.activeSelf));
        Assert.Equal("Tiger Fist", cells[0].NameValueLabel.text);
    }

    [Fact]
    public void DropSourceEntryShowsLockAndCountsClicksOnlyWhileClickable()
    {
        var locked = Open<LookForDropItemUIController>("LookForDropItemPrefab");
        locked.SetLockState(true);
        // A locked entry shows the lock and hides both the star count and the challenge-count tip.
        Assert.Equal((true, false, false), (locked.lockSprite.gameObject.activeSelf, locked.starNumLabel.gameObject.activeSelf, locked.chanllengeCountTipsLabel.gameObject.activeSelf));

        var entry = Open<LookForDropItemUIController>("LookForDropItemPrefab");
        // Hard difficulty gives the DifficultyInfo key "InstanceDifficultType_Hard".
        entry.SetBaseInfo(3, 302, (int)PveInstanceDifficultyType.PIDT_Hard);
        entry.SetLockState(false);
        entry.SetLevelInfo("Hard", "Dark Forest");
        entry.SetStarNum("2/3");
        Assert.Equal(("InstanceDifficultType_Hard", false, true, "Hard: Dark Forest"),
            (entry.DifficultyInfo, entry.IsLock, entry.starNumLabel.gameObject.activeSelf, entry.levelInfoLabel.text));

        int clicks = 0;
        entry.SetDropItemInstanceClickEvent(e => { if (e == entry) clicks++; });
        entry.chapterSprite.gameObject.SendMessage("OnClick");
        // Clicks are ignored until isClickable is set, then counted once per click.
        Assert.Equal(0, clicks);
        entry.isClickable = true;
        entry.chapterSprite.gameObject.SendMessage("OnClick");
        Assert.Equal(1, clicks);

        bool opened = false;
        entry.SetClickedEffect(() => opened = true);
        // The clicked-effect callback runs only after frames pass, not at once.
        Engine.RunFrames(40);
        Assert.True(opened);
    }
}

// GameClient.instance is one static for the process (see NetworkTaskTests).
[Collection("GameClient")]
public class PveEventHubTests
{
    [Fact]
    public void HubLaysOutNineEntriesMovesTheArrowAndRaisesEnterAndMain()
    {
        var client = new GameObject("GameClient").AddComponent<GameClient>();
        // A function in the new-tag set shows the NewEventTag on its entry, and one in the
        // client-lock set hides its entry entirely.
        client.playerContext.newTagFunctionSet.Add(UIFunctionType.UITYPE_JIEBIAO);
        client.playerContext.clientLockFunctionSet.Add(UIFunctionType.UIYTPE_DAOCHANG);
        var asset = (GameObject)Resources.Load("Assets/ArtistAssets/Prefabs/UI/PVEEventUIPrefab.prefab");
        var prefabHub = asset.AddComponent<PVEEventUIController>();
        prefabHub.ArrowEffectPrefab = (GameObject)Resources.Load("Assets/ArtistAssets/Prefabs/UI/Effect/PropertyArrowsEffectUIPrefab.prefab");
        // Values set on the asset's controller carry into the instantiated clone.
        prefabHub.initItemPosY = -40;
        prefabHub.distance = 20;
        var hub = ((GameObject)Object.Instantiate(asset)).GetComponent<PVEEventUIController>();

        hub.ReloadItems();
        hub.AddChuanWangBaoZangItem(false);
        hub.AddJieBiaoItem(false);
        hub.AddJuXianZhuangItem(false, "01:00:00");
        hub.AddJuXianZhuangSpecialItem(true, "00:30:00");
        hub.AddMoJiaoRuQinItem(false);
        hub.AddAdventureItem(false);
        hub.AddSFExpressageItem(false);
        hub.AddDaoChangItem(false);
        hub.AddYungongJuqiItem(false);
        hub.FinishAddAction();

        // The nine entries sit 120 apart along x at y -40, in the order they were added.
        Assert.Equal(new[] { 0f, 120f, 240f, 360f, 480f, 600f, 720f, 840f, 960f }, hub.subControllerList.ConvertAll(c => c.transform.localPosition.x));
        Assert.All(hub.subControllerList, c => Assert.Equal(-40f, c.transform.localPosition.y));
        Assert.Equal((true, false), (hub.jieBiaoController.transform.Find("NewEventTag").gameObject.activeSelf, hub.chuangWangBaoZangController.transform.Find("NewEventTag").gameObject.activeSelf));
        // Only the special JuXianZhuang entry was added with true, and only it shows its lock
        // sprite.
        Assert.Equal((true, false), (hub.specialJuXianZhuangController.lockSprite.activeSelf, hub.normalJuXianZhuangController.lockSprite.activeSelf));
        Assert.Equal(("00:30:00", true), (hub.specialJuXianZhuangController.remainTimeLabel.text, hub.specialJuXianZhuangController.specialSprite.activeSelf));
        Assert.Equal((false, true), (hub.daoChangController.gameObject.activeSelf, hub.YungongJuqiController.gameObject.activeSelf));
        Assert.Equal(UIFunctionType.UITYPE_ADVENTURE, hub.adventureController.PVEEventType);

        hub.SetCurrentSelectedItem(hub.jieBiaoController);
        var arrow = hub.jieBiaoController.arrowRoot.transform.GetChild(0);
        // Selecting another entry moves the same arrow under the new entry's arrowRoot, leaving
        // the old root empty and its selection sprite hidden.
        hub.SetCurrentSelectedItem(hub.adventureController);
        Assert.Equal((false, true), (hub.jieBiaoController.selectedSprite.activeSelf, hub.adventureController.selectedSprite.activeSelf));
        Assert.Equal((hub.adventureController.arrowRoot.transform, true), (arrow.parent, arrow.gameObject.activeSelf));
        Assert.Equal(0, hub.jieBiaoController.arrowRoot.transform.childCount);

        bool entered = false;
        // The enter callback runs after the click effect's frames, not at once.
        hub.DoEventOnEventItemClick(hub.adventureController, () => entered = true);
        Engine.RunFrames(40);
        Assert.True(entered);

        var raised = new List<string>();
        hub.eventOnEnterButtonClick += () => raised.Add("enter");
        hub.eventOnMainUIButtonClick += () => raised.Add("main");
        hub.enterButton.gameObject.SendMessage("OnClick");
        hub.mainUIButton.gameObject.SendMessage("OnClick");
        Assert.Equal(new[] { "enter", "main" }, raised);

        // Reloading and adding only JieBiao hides the entries from the earlier layout.
        hub.ReloadItems();
        hub.AddJieBiaoItem(false);
        hub.FinishAddAction();
        Assert.Equal((true, false), (hub.jieBiaoController.gameObject.activeSelf, hub.SFExpressageController.gameObject.activeSelf));
        // Destroy takes effect at the end of a frame, so one frame is run to remove this
        // GameClient before the next test in the collection creates its own.
        Object.Destroy(client.gameObject);
        Engine.RunFrame();
    }
}
