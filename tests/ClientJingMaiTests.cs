/*
 * Drives the meridian page controller end to end. OpenPage wires the shared page asset once and
 * hands each test its own clone. The first test fills the player context and then checks how the
 * page turns acupoints, required items, reward rows, property bonuses and passive skills into
 * labels and visibility. The second test advances Engine frames to check the timed success and
 * all-clear panels, then checks that every button raises its event with the page and stops once
 * the context is cleared.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Quaterex.ProjectM.Config;
using Quaterex.ProjectM.Core;
using Quaterex.ProjectM.Protocol;
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

/// <summary>
/// Classes in the "GameClient" collection never run in parallel with one another, which matters
/// because this class and PveEventHubTests both create a GameClient.
/// </summary>
[Collection("GameClient")]
public class ClientJingMaiTests
{
    /// <summary>
    /// Transform.Find returns null for a missing path, so a wrong path fails the test with a
    /// NullReferenceException rather than adding the component somewhere else.
    /// </summary>
    static T Add<T>(GameObject parent, string path) where T : Component
    {
        return parent.transform.Find(path).gameObject.AddComponent<T>();
    }

    /// <summary>The page's placeholder prefab with what the prefab holds and no file gives: the success and
    /// all-clear panels' tweens under their PlayTweenEffect roots, and the all-clear close button hidden.</summary>
    static CardInfoJingMaiUIController OpenPage()
    {
        // Resources.Load hands back the shared asset, so any components added here stay on it for
        // every later Load in the process.
        var prefab = (GameObject)Resources.Load("Assets/ArtistAssets/Prefabs/UI/CardInfoJingMaiUIPrefab.prefab");
        // The controller's presence marks the asset as already wired, so Wire runs only once even
        // though both tests call OpenPage.
        if (prefab.GetComponents<CardInfoJingMaiUIController>().Length == 0)
            Wire(prefab.AddComponent<CardInfoJingMaiUIController>());
        // Each call instantiates a fresh copy of the wired asset, so the two tests never share
        // page state; references inside the hierarchy are remapped to the clone's own objects.
        return ((GameObject)Object.Instantiate(prefab)).GetComponent<CardInfoJingMaiUIController>();
    }

    static void Wire(CardInfoJingMaiUIController page)
    {
        var prefab = page.gameObject;
        page.SuccessfulRoot = Add<PlayTweenEffect>(prefab, "SuccessfulRoot").gameObject;
        page.CurrentXueWeiName = Add<UILabel>(page.SuccessfulRoot, "Grid/CurrentXueWeiName");
        // The success test expects the current name to still be shown after ten frames and swapped
        // out after twenty, and that timing rests on this tween.
        page.CurrentXueWeiName.gameObject.AddComponent<TweenAlpha>().duration = 0.5f;
        page.JinMaiAllClearAnimationRoot = Add<PlayTweenEffect>(prefab, "JinMaiAllClearAnimationRoot").gameObject;
        Add<TweenPosition>(page.JinMaiAllClearAnimationRoot, "Top").duration = 0.5f;
        page.CharacterSprite = Add<UISprite>(page.JinMaiAllClearAnimationRoot, "Top/CharacterSprite");
        page.JingMaiAllClearCloseButton = Add<UIButton>(page.JinMaiAllClearAnimationRoot, "JingMaiAllClearCloseButton");
        // Starting hidden lets the all-clear test see the button appear only once the panel's
        // tweens have run.
        page.JingMaiAllClearCloseButton.gameObject.SetActive(false);
        // Both evolution-level labels sit in one group (ShowGroup_4/Grid_Pic), the group the page toggles.
        page.JingMaiNeddEvolutionLevelGreen = Add<UILabel>(prefab, "Grid_Pic/Green");
        page.JingMaiNeddEvolutionLevelRed = Add<UILabel>(prefab, "Grid_Pic/Red");
    }

    static ProDropItemInfo Need(ItemType type, int id, uint num)
    {
        return new ProDropItemInfo { Type = (int)type, Id = id, Num = num };
    }

    /// <summary>
    /// Every key maps to its own name plus "_sprite", so an assertion can tell which key the page
    /// looked up, e.g. "Card_ZhaoYun" gives "Card_ZhaoYun_sprite".
    /// </summary>
    static Dictionary<string, SpriteInfo> Sprites()
    {
        return new[] { "Item_StrengthPill", "Card_ZhaoYun", "Equip_IronSword", "ItemType_Zhenqi" }
            .ToDictionary(k => k, k => new SpriteInfo { spriteName = k + "_sprite" });
    }

    [Fact]
    public void C21_AcupointNeedItemsRewardsAndPassiveSkills()
    {
        var player = new GameObject("GameClient").AddComponent<GameClient>().playerContext;
        // Seven of item 401 against a need of 5 is what produces the "7/5" slot.
        player.itemCountDict[401] = 7;
        player.Zhenqi = 80;
        // Five Zhao Yun cards: one locked, one in the team, one accompanying it; two can be spent.
        for (ulong i = 1; i <= 5; i++)
            player.cardList.Add(new ProCardInfo { InstanceId = i, CardId = 101, IsLock = i == 2 });
        // Card 1 is in the team, card 3 accompanies it and card 2 is locked, so only cards 4 and 5
        // count toward the need of three, giving "2/3".
        player.battleSlotList.Add(new ProBattleSlotInfo
        {
            Card = new ProCardDetailInfo { Card = player.cardList[0], AccompanyCard = player.cardList[2] }
        });
        var page = OpenPage();

        page.SetJingMaiName("Ren Mai");
        // With the last flag false, the three change labels take the second to fourth names and
        // the success name stays hidden.
        page.UpdateXueWeiInfo("A", "B", "C", "D", false);
        Assert.Equal("Ren Mai", page.JingMaiName.text);
        Assert.Equal(new[] { "B", "C", "D" }, new[] { page.LastXueWeiChangeName, page.CurrentXueWeiChangeName, page.NextXuwWeiChangeName }.Select(l => l.text));
        Assert.False(page.CurrentXueWeiName.gameObject.activeSelf);

        var slots = page.JinMaiNeddItemList;
        page.SetXueWeiNeedItemList(new List<ProDropItemInfo>
        {
            Need(ItemType.ItemType_Item, 401, 5), Need(ItemType.ItemType_Card, 101, 3), Need(ItemType.ItemType_Equip, 201, 1),
            Need(ItemType.ItemType_Zhenqi, 0, 100),
        }, Sprites());
        // Equipment 201 never enters the player context, so it reads "0/1"; Zhenqi comes from
        // player.Zhenqi, giving "80/100".
        Assert.Equal(new[] { "7/5", "2/3", "0/1", "80/100" }, slots.Select(s => s.ItemNumLabel.text));
        Assert.Equal(new[] { "Item_StrengthPill_sprite", "Card_ZhaoYun_sprite", "Equip_IronSword_sprite", "ItemType_Zhenqi_sprite" }, slots.Select(s => s.ItemSprite.spriteName));
        Assert.Equal((ItemType.ItemType_Card, 101), (slots[1].ItemType, slots[1].ItemId));
        Assert.All(slots, s => Assert.True(s.gameObject.activeSelf));
        // An empty list hides every slot but keeps the same slot objects, which is why the earlier
        // slots reference still sees the change.
        page.SetXueWeiNeedItemList(new List<ProDropItemInfo>(), Sprites());
        Assert.DoesNotContain(slots, s => s.gameObject.activeSelf);

        var rewards = Enumerable.Range(601, 8).Select(id => new jingMaiRewardInfo { JingMaiID = id, Name = "M" + id, propertyStr = "HP" }).ToList();
        page.ShowJingMaiReward(true);
        // With 603 as the current id, the rows for 601 and 602 show as cleared, 603 as unlocked
        // and 604 to 608 as locked, as the state codes below encode.
        page.SetJingMaiRewardListInfo(rewards, 603);
        var rows = page.JingMaiRewardList;
        // The checks run cleared, then unlocked, then locked, so a row with several roots active
        // reports the first; 0 means none is shown.
        Func<int, int> state = i => rows[i].JingMaiClearRoot.activeSelf ? 1 : rows[i].JinMaiUnlock.activeSelf ? 2 : rows[i].JinMaiLock.activeSelf ? 3 : 0;
        Assert.Equal(new[] { 1, 1, 2, 3, 3, 3, 3, 3 }, Enumerable.Range(0, 8).Select(state));
        Assert.Equal(("M603", "HP"), (rows[2].UnlockJingMaiName.text, rows[2].UnlockPropertyName.text));
        // Passing the last id marks all eight rows cleared, including the row for 608 itself,
        // which is not what happened to 603 above.
        page.SetJingMaiRewardListInfo(rewards, 608);
        Assert.All(Enumerable.Range(0, 8), i => Assert.Equal(1, state(i)));

        // Scrolling to 1 before the panel opens makes the later reset to 0 observable.
        page.PropratyAddPropratyScrollwViewParent.verticalScrollBar.value = 1f;
        page.ShowJingMaiPropertyAdd(true);
        // Opening the property panel hides the reward panel, so only one of the two is active.
        Assert.Equal((false, true), (page.JinMaiRewardRoot.activeSelf, page.PropratyAddRoot.activeSelf));
        page.SetJingMaiPropertyAddInfo(120, 30, 5, 2);
        page.SetJingMaiNeddEvolutionLevel(3, false);
        Assert.Equal(new[] { "+120", "+30", "+5", "+2" }, new[] { page.HPAddCount, page.AttackAddCount, page.DamageAddCount, page.DamageRecvAddCount }.Select(l => l.text));
        Assert.Equal(("3", "3"), (page.JingMaiNeddEvolutionLevelGreen.text, page.JingMaiNeddEvolutionLevelRed.text));

        // The skill row template is an inactive child in the prefab; rows are its clones beside it.
        page.CardinfoJingMaiPassiveSkillItemPrefab.gameObject.SetActive(false);
        page.SetPassiveSkillInfoNoHave();
        page.SetPassiveSkillInfo(new SpriteInfo { spriteName = "Pierce" }, "Piercing shot", "Ignores armour");
        page.SetPassiveSkillInfo(new SpriteInfo { spriteName = "Blood" }, "Bloodthirst", "Heals on hit");
        // GetComponentsInChildren skips inactive objects by default, so the hidden template row is
        // not counted, only its active clones.
        Func<string[]> shown = () => page.GetComponentsInChildren<CardinfoJingMaiPassiveSkillItemController>().Select(r => r.SkillNameLabel.text).ToArray();
        Assert.Equal(new[] { "Piercing shot", "Bloodthirst" }, shown());
        // Adding a skill after SetPassiveSkillInfoNoHave hides the no-skill label again.
        Assert.False(page.PropertyAddHaveNoSkill.gameObject.activeSelf);
        // Clearing removes the earlier rows, so the next add leaves exactly one row.
        page.ClearPassiveSkill();
        page.SetPassiveSkillInfo(new SpriteInfo { spriteName = "Blood" }, "Bloodthirst", "Heals on hit");
        Assert.Equal(new[] { "Bloodthirst" }, shown());

        // The scroll view goes back to its start three updates after the panel opens.
        Engine.RunFrames(2);
        // Two frames after opening, the value set above is untouched; the third frame resets it.
        Assert.Equal(1f, page.PropratyAddPropratyScrollwViewParent.verticalScrollBar.value);
        Engine.RunFrame();
        Assert.Equal(0f, page.PropratyAddPropratyScrollwViewParent.verticalScrollBar.value);
    }

    [Fact]
    public void C21_SuccessAndAllClearFinishWithTheirTweensAndButtonsRaiseEvents()
    {
        var page = OpenPage();
        // One frame runs before the success call, so the page has been through an update before
        // the timed checks begin.
        Engine.RunFrame();

        // The true flag shows the success name ("B") and hides the current change label until the
        // tween finishes.
        page.UpdateXueWeiInfo("A", "B", "C", "D", true);
        Func<(string, bool, string, bool)> names = () => (page.CurrentXueWeiName.text, page.CurrentXueWeiName.gameObject.activeSelf,
            page.CurrentXueWeiChangeName.text, page.CurrentXueWeiChangeName.gameObject.activeSelf);
        Assert.Equal(("B", true, "C", false), names());
        Engine.RunFrames(10);
        Assert.Equal(("B", true, "C", false), names());
        Engine.RunFrames(10);
        Assert.Equal(("B", false, "C", true), names());

        page.ShowJingMaiAllClear(new SpriteInfo { spriteName = "Skill" }, new SpriteInfo { spriteName = "Hero" }, "All meridians open", 8);
        // The last argument becomes the catalog count text, the second sprite goes to the
        // character, and the success panel is hidden.
        Assert.Equal(("8", "Hero", false), (page.JinMaiAllClearCatalogNumLabel.text, page.CharacterSprite.spriteName, page.SuccessfulRoot.activeSelf));
        Engine.RunFrames(10);
        Assert.False(page.JingMaiAllClearCloseButton.gameObject.activeSelf);
        Engine.RunFrames(10);
        Assert.True(page.JingMaiAllClearCloseButton.gameObject.activeSelf);

        var raised = new List<string>();
        Action<string> on = name => raised.Add(name);
        page.EventOnJingMaiRewardButtonClick += p => { Assert.Same(page, p); on("Reward"); };
        page.EventOnJingMaiPropretyAddButtonClick += p => { Assert.Same(page, p); on("PropertyAdd"); };
        page.EventOnJingMaiInfoButtonClick += p => { Assert.Same(page, p); on("Info"); };
        page.EventOnJinMaiRewardCloseButtonClick += p => { Assert.Same(page, p); on("RewardClose"); };
        page.EventOnPropratyAddCloseButtonClick += p => { Assert.Same(page, p); on("PropertyAddClose"); };
        page.EventOnJingMaiConfirmButtonClick += p => { Assert.Same(page, p); on("Confirm"); };
        page.EventOnJingMaiAllClearCloseButtonClick += p => { Assert.Same(page, p); on("AllClearClose"); };
        page.EventOnJinMaiInfoUICloseButtonClick += p => { Assert.Same(page, p); on("InfoClose"); };
        var buttons = new[] { page.JingMaiRewardButton, page.JingMaiPropretyAddButton, page.JingMaiInfoButton, page.JinMaiRewardCloseButton,
            page.PropratyAddCloseButton, page.JingMaiConfirmButton, page.JingMaiAllClearCloseButton, page.JinMaiInfoUICloseButton };
        // SendMessage("OnClick") reaches the button's handler just as a tap would, and the buttons
        // fire in the same order as the expected names.
        foreach (var button in buttons)
            button.gameObject.SendMessage("OnClick");
        Assert.Equal(new[] { "Reward", "PropertyAdd", "Info", "RewardClose", "PropertyAddClose", "Confirm", "AllClearClose", "InfoClose" }, raised);

        // After ClearContext, the subscribers are gone, so a further click leaves the count at
        // eight.
        page.ClearContext();
        page.JingMaiConfirmButton.gameObject.SendMessage("OnClick");
        Assert.Equal(8, raised.Count);
    }
}
