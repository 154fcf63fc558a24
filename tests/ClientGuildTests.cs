/*
 * Tests the guild screens: the dungeon chooser, the damage and server-wide rankings, the guild
 * detail screen, the dungeon level screen and the pass reward. Client() makes a GameClient and
 * returns its player context, and Guild() seeds guild level, title and dungeon records through an
 * ack message, as the server would. Loaded prefabs are blank placeholders, so references the art
 * would set are assigned on the asset before Instantiate, and the clone carries them. Rows made
 * from a pooled template are read back with Rows. Clicks arrive through SendMessage, which also
 * lets the tests check that cleared handlers stay cleared. The class sits in the xUnit GameClient
 * collection, so it never runs in parallel with other classes in that collection.
 */
using System.Collections.Generic;
using System.Linq;
using Quaterex.ProjectM.ClientLogicData;
using Quaterex.ProjectM.Config;
using Quaterex.ProjectM.Core;
using Quaterex.ProjectM.LogicData;
using Quaterex.ProjectM.Protocol;
using UnityEngine;
using Xunit;

[Collection("GameClient")]
public class ClientGuildTests
{
    static PlayerContext Client()
    {
        // Each call builds a new GameClient on a fresh object; some tests call it without keeping
        // the context.
        return new GameObject("GameClient").AddComponent<GameClient>().playerContext;
    }

    static Dictionary<string, SpriteInfo> Sprites(params string[] names)
    {
        // Maps each name to a SpriteInfo of that name, the smallest atlas the screens can look up;
        // a repeated name makes ToDictionary throw.
        return names.ToDictionary(n => n, n => new SpriteInfo { spriteName = n });
    }

    // A component at a path of a prefab asset, set up before the prefab is instantiated.
    static T At<T>(GameObject asset, string path) where T : Component
    {
        // GetComponent on a placeholder adds the component when it is missing, so any component
        // the art would have can be reached by its path.
        return asset.transform.Find(path).gameObject.GetComponent<T>();
    }

    // The chooser prefab: its card template in a grid, the card's reset buttons in their own group.
    static GuildPveBattleChooseUIController OpenChooser()
    {
        // The card template and both reset buttons are set on the asset, so the instantiated
        // chooser and its cards already hold them.
        var asset = (GameObject)Resources.Load("UI/GuildPveBattleChoose");
        var card = At<GuildBattleChooseItemUIController>(asset, "Grid/BattleChooseItem");
        asset.GetComponent<GuildPveBattleChooseUIController>().BattleChooseItem = card;
        card.ResetBattle_ResetUIButton = At<UIButton>(asset, "Grid/BattleChooseItem/ResetBattle/ResetBattle_ResetUIButton");
        card.ResetBattle_GoToUIButton = At<UIButton>(asset, "Grid/BattleChooseItem/ResetBattle/ResetBattle_GoToUIButton");
        return ((GameObject)Object.Instantiate(asset)).GetComponent<GuildPveBattleChooseUIController>();
    }

    static void Guild(PlayerContext player, int level, GuildTitle title, params ProGuildInstanceInfo[] chapters)
    {
        // Level and title are set first; the dungeon records then go through OnMessage as if they
        // came from the server.
        player.GuildCtx.proGuildDetailInfo = new ProGuildDetailInfo { Level = level };
        player.GuildCtx.guildTitle = title;
        var ack = new GuildInstanceInfoAck();
        ack.Chapters.AddRange(chapters);
        player.OnMessage(ack);
    }

    static T Open<T>(string prefab) where T : Component
    {
        // Loads and instantiates a prefab whose references need no setup.
        return ((GameObject)Object.Instantiate(Resources.Load(prefab))).GetComponent<T>();
    }

    // The active clones a pooled list made from its template.
    static List<T> Rows<T>(T template) where T : Component
    {
        // Collects the active T components under the template's parent and drops the template
        // itself. Rows sent back to the pool are inactive and so are left out.
        return template.transform.parent.gameObject.GetComponentsInChildren<T>().Where(r => r != template).ToList();
    }

    [Fact]
    public void C18_DamageRankingRowsFollowTheListAndAreReused()
    {
        var ranking = Open<GuildPveInstanceRankingUIController>("UI/GuildPveInstanceRanking");
        var list = new List<ProGuildInstanceDamageRankInfo>
        {
            new ProGuildInstanceDamageRankInfo { Rank = 1, PlayerName = "Li", DamageValue = 9000 },
            new ProGuildInstanceDamageRankInfo { Rank = 2, PlayerName = "Wang", DamageValue = 4000 },
        };
        // Each row shows the rank, name and damage of its entry.
        ranking.SetGuildPveInstanceRankingInfo(list);
        var rows = Rows(ranking.GuildPveInstanceRankingItemUIPrefab);
        Assert.Equal(new[] { "1 Li 9000", "2 Wang 4000" },
            rows.Select(r => r.RankLabel.text + " " + r.PlayerNameLabel.text + " " + r.DamageLabel.text));

        // With one entry, the first row object is kept and the second is no longer active.
        ranking.SetGuildPveInstanceRankingInfo(list.Take(1).ToList());
        Assert.Equal(rows.Take(1), Rows(ranking.GuildPveInstanceRankingItemUIPrefab));
        // Shown in full again, the reused rows are laid out top down in list order.
        ranking.SetGuildPveInstanceRankingInfo(list);
        // A frame runs before the row positions are read.
        Engine.RunFrame();
        Assert.Equal(new[] { "Li", "Wang" }, Rows(ranking.GuildPveInstanceRankingItemUIPrefab)
            .OrderByDescending(r => r.transform.localPosition.y).Select(r => r.PlayerNameLabel.text));

        var closed = 0;
        // Close is raised once per click.
        ranking.EventOnCloseButtonClick += r => closed++;
        ranking.CloseButton.gameObject.SendMessage("OnClick");
        Assert.Equal(1, closed);
    }

    [Fact]
    public void C16_ChooserBuildsACardPerGuildDungeonTheGuildLevelReaches()
    {
        // Progress is in hundredths of a percent: 5050 shows as "50" on the bar label below, with
        // the fraction dropped.
        var running = new ProGuildInstanceInfo { InstanceId = 201, Status = (int)GuildInstanceStatus.GuildInstanceStatus_InProgress, ProgressPercent = 5050 };
        running.PassRewardList.Add(new ProDropItemInfo { Type = (int)ItemType.ItemType_Item, Id = 5001, Num = 2 });
        // Guild level 3 and the leader title, with dungeon 201 in progress.
        Guild(Client(), 3, GuildTitle.GuildTitle_CEO, running);

        var chooser = OpenChooser();
        // The open dungeon's card is expected to use guild_<id> and the others guild_<id>_lock.
        chooser.InitGuildPveBattleChoose(Sprites("guild_201", "guild_202_lock", "guild_203_lock"));
        // 101 is no guild dungeon; 204 needs guild level 6.
        var cards = Rows(chooser.BattleChooseItem);
        Assert.Equal(new[] { "Bandit Fort", "Snow Pass", "Sunken Temple" }, cards.Select(c => c.LevelNameLabel.text));

        var inProgress = cards[0];
        Assert.Equal(("guild_201", "50"), (inProgress.Image.spriteName, inProgress.GoToJinDuTiaoValue.text));
        Assert.True(inProgress.GoToBattleUIButton.gameObject.activeSelf && inProgress.PrizeItemButton.gameObject.activeSelf);
        Assert.False(inProgress.UnlockBattleUIButton.gameObject.activeSelf);

        // Reached but not opened: the leader may open it, no level requirement shows.
        var closed = cards[1];
        Assert.Equal("guild_202_lock", closed.Image.spriteName);
        Assert.True(closed.UnlockBattleUIButton.gameObject.activeSelf);
        Assert.False(closed.UnLockMessage.gameObject.activeSelf || closed.GoToBattleUIButton.gameObject.activeSelf);

        var locked = cards[2];
        // Guild level 3 is below the level 4 this dungeon needs, so its requirement shows, while
        // its unlock button stays active.
        Assert.Equal(("guild_203_lock", "Needs guild level 4"), (locked.Image.spriteName, locked.UnLockMessage.text));
        Assert.True(locked.UnLockMessage.gameObject.activeSelf && locked.UnlockBattleUIButton.gameObject.activeSelf);

        var chosen = new List<int>();
        // Go-to reports the client instance id and the reset event reports the guild instance id
        // negated, so one list shows which event fired.
        chooser.EventOnBattleChooseItem_GotoButtonClick += c => chosen.Add(c.mClientPveInstanceInfo.InstanceId);
        chooser.EventOnBattleChooseItem_ReseButtonClick += c => chosen.Add(-c.mProGuildInstanceInfo.InstanceId);
        inProgress.GoToBattleUIButton.gameObject.SendMessage("OnClick");
        // The closed card's unlock button raises the reset event, seen as -202.
        closed.UnlockBattleUIButton.gameObject.SendMessage("OnClick");
        Assert.Equal(new[] { 201, -202 }, chosen);
        // ClearContext drops both handlers, so the same click adds nothing.
        chooser.ClearContext();
        inProgress.GoToBattleUIButton.gameObject.SendMessage("OnClick");
        Assert.Equal(2, chosen.Count);
    }

    [Fact]
    public void C16_ClearedDungeonOffersResetToLeadersOnly()
    {
        var player = Client();
        // Completed, at the full 10000.
        var cleared = new ProGuildInstanceInfo { InstanceId = 201, Status = (int)GuildInstanceStatus.GuildInstanceStatus_Completed, ProgressPercent = 10000 };
        // A vice leader is offered the reset, as a leader is.
        Guild(player, 3, GuildTitle.GuildTitle_VP, cleared);
        var chooser = OpenChooser();
        chooser.InitGuildPveBattleChoose(Sprites("guild_201", "guild_202_lock", "guild_203_lock"));
        var card = Rows(chooser.BattleChooseItem)[0];
        // The reset group is the parent of the reset button; it shows while the go-to and prize
        // buttons are hidden.
        Assert.True(card.ResetBattle_ResetUIButton.transform.parent.gameObject.activeSelf);
        Assert.False(card.GoToBattleUIButton.gameObject.activeSelf || card.PrizeItemButton.gameObject.activeSelf);

        // After the title changes, UpdatePveBattleChoose redraws the cards for a member, and the
        // cards are read again.
        player.GuildCtx.guildTitle = GuildTitle.GuildTitle_Staff;
        chooser.UpdatePveBattleChoose(Sprites("guild_201", "guild_202_lock", "guild_203_lock"));
        var cards = Rows(chooser.BattleChooseItem);
        Assert.False(cards[0].ResetBattle_ResetUIButton.transform.parent.gameObject.activeSelf);
        Assert.True(cards[0].GoToBattleUIButton.gameObject.activeSelf && cards[0].GoToJinDuTiao.gameObject.activeSelf);
        // A member sees a closed dungeon's go-to button, without its bar.
        Assert.True(cards[1].GoToBattleUIButton.gameObject.activeSelf);
        Assert.False(cards[1].GoToJinDuTiao.gameObject.activeSelf || cards[1].UnlockBattleUIButton.gameObject.activeSelf);
    }

    static ProGuildMemberInfo Member(string name, int level, GuildTitle title)
    {
        // Fight power is level × 1000, so Li at level 30 shows 30000; every head is card 101.
        return new ProGuildMemberInfo { Name = name, Level = level, Title = (int)title, FightPower = level * 1000, HeadCardId = 101 };
    }

    [Fact]
    public void C15_MyGuildShowsHeaderMembersRoleButtonsAndLog()
    {
        var guild = Client().GuildCtx;
        var info = new ProGuildDetailInfo { GuildId = "g7", Name = "Cloud", Level = 3, Exp = 350, MemberCount = 3, MemberMax = 25,
            TotalFightPower = 99000, TotalGIToken = 40, Notice = "Fight at nine" };
        info.MemberList.Add(Member("Li", 30, GuildTitle.GuildTitle_CEO));
        info.MemberList.Add(Member("Wang", 25, GuildTitle.GuildTitle_VP));
        info.MemberList.Add(Member("Zhao", 12, GuildTitle.GuildTitle_Staff));
        guild.proGuildDetailInfo = info;
        guild.guildTitle = GuildTitle.GuildTitle_CEO;

        // The prefab keeps the exp label on its bar.
        var asset = (GameObject)Resources.Load("UI/GuildDetailInfo");
        // The exp label's parent, ExpBar, carries the progress bar read below.
        asset.GetComponent<GuildDetailInfoUIController>().ProvideExpLabell = At<UILabel>(asset, "ExpBar/ProvideExpLabell");
        var screen = ((GameObject)Object.Instantiate(asset)).GetComponent<GuildDetailInfoUIController>();
        screen.UpdateGuildDetailInfo(info, Sprites("Card_ZhaoYun"));
        // Exp 350 of the 1000 shown for level 3 gives a bar value of 0.35.
        Assert.Equal(0.35f, screen.ProvideExpLabell.transform.parent.GetComponent<UIProgressBar>().value);
        Assert.Equal(("350/1000", "Cloud", "3", "g7", "3/25", "99000", "40", "Fight at nine"),
            (screen.ProvideExpLabell.text, screen.GuildNameLabel.text, screen.GuildLevelLabel.text, screen.GuildIDLabel.text,
             screen.GuildMemberCountLabel.text, screen.GuildFightPowerLabel.text, screen.GITokenCountLabel.text, screen.GuildAnnouncementLabel.text));
        var rows = Rows(screen.MemberInfoUIPrefab);
        // Titles show as Leader, Vice leader and Member, and every head uses the one sprite
        // provided.
        Assert.Equal(new[] { "Li 30 Leader 30000 Card_ZhaoYun", "Wang 25 Vice leader 25000 Card_ZhaoYun", "Zhao 12 Member 12000 Card_ZhaoYun" },
            rows.Select(r => string.Join(" ", r.NameLabel.text, r.LevelLabel.text, r.TitleLabel.text, r.FightPowerLabel.text, r.HeadSprite.spriteName)));
        // As leader, the screen offers dismiss and the notice button but no resign.
        Assert.True(screen.GuildDismissButton.gameObject.activeSelf && screen.GuildAnnouncementButton.gameObject.activeSelf);
        Assert.False(screen.GuildResignButton.gameObject.activeSelf);
        var dismissed = 0;
        screen.EventOnGuildDismissButtonClick += () => dismissed++;
        screen.GuildDismissButton.gameObject.SendMessage("OnClick");
        Assert.Equal(1, dismissed);

        // The owner opens the detail of the row clicked.
        screen.EventOnGuildMemberInfoUIButtonClick += row => screen.ShowMemberInfo(row.mProGuildMemberInfo, Sprites());
        // Clicking the second row opens Wang's detail through the handler above.
        rows[1].DetailInfoButton.gameObject.SendMessage("OnClick");
        Assert.True(screen.GuildMemberDetailInfoRoot.gameObject.activeSelf);
        Assert.Equal("Wang", screen.GuildMemberDetailInfoRoot.NameLabel.text);

        guild.guildTitle = GuildTitle.GuildTitle_Staff;
        // As a member, the update redraws the screen; after a frame the open detail panel is
        // closed and the same row objects are back.
        screen.UpdateGuildDetailInfo(info, Sprites());
        Engine.RunFrame();
        Assert.False(screen.GuildMemberDetailInfoRoot.gameObject.activeSelf);
        Assert.Equal(rows, Rows(screen.MemberInfoUIPrefab));
        Assert.False(screen.GuildDismissButton.gameObject.activeSelf);
        Assert.True(screen.GuildResignButton.gameObject.activeSelf);
        // A reused row was cleared when it went back to the pool: one click, one report.
        var reports = 0;
        // A row click counts 1 and resign counts 10, so 11 means exactly one of each; a row still
        // holding its earlier hookup would report twice and give 12.
        screen.EventOnGuildMemberInfoUIButtonClick += row => reports++;
        screen.EventOnGuildResignButtonClick += () => reports += 10;
        rows[0].DetailInfoButton.gameObject.SendMessage("OnClick");
        screen.GuildResignButton.gameObject.SendMessage("OnClick");
        Assert.Equal(11, reports);

        var joined = new ProGuildEventInfo { EventType = (int)GuildEvent.GuildEvent_AddMember,
            Time = new System.DateTime(2026, 12, 14, 21, 5, 0).Ticks, OperatorTitle = 3, OperatorName = "Zhao" };
        screen.ShowGuildLog(new List<ProGuildEventInfo> { joined, joined });
        // Two entries, then one, leave a single active log row.
        screen.ShowGuildLog(new List<ProGuildEventInfo> { joined });
        var line = Assert.Single(Rows(screen.GuildLogRoot.GuildLogItemUIPrefab)).GetComponent<UILabel>().text;
        Assert.EndsWith("   GuildEvent_AddMember   3  Zhao", line);

        // After ClearContext, a new owner's clicks reach none of the old handlers.
        screen.EventOnShopTabItemClick += () => reports++;
        screen.EventOnGuilPveBattleTableItemClick += () => reports++;
        screen.EventOnTipsHandinFlagConfirmButtonClick += () => reports++;
        screen.ClearContext();
        // SendMessage drops messages to an inactive object, so the screen is made active first;
        // otherwise the clicks would count nothing whether or not the handlers were cleared.
        screen.gameObject.SetActive(true);
        screen.ShopTabItem.gameObject.SendMessage("OnClick");
        screen.GuilPveBattleTableItem.gameObject.SendMessage("OnClick");
        screen.TipsHandinFlagConfirmButton.gameObject.SendMessage("OnClick");
        // 11 is still the total from before, so none of the three handlers ran.
        Assert.Equal(11, reports);
    }

    [Fact]
    public void C17_LevelScreenShowsTilesProgressBoxesDropsAndCountsDownTheFight()
    {
        Client();
        var loader = LogicDataHelper.ConfigDataLoader;
        var instance = new ProGuildInstanceInfo { InstanceId = 201, Status = (int)GuildInstanceStatus.GuildInstanceStatus_InProgress,
            ProgressPercent = 5000, ChallengeCountLeft = 4 };
        instance.LevelInfo.Add(new ProGuildInstanceLevelInfo { LevelId = 2011, ProgressPercent = 10000, CurrentRun = 2 });
        instance.LevelInfo.Add(new ProGuildInstanceLevelInfo { LevelId = 2012, ProgressPercent = 2550, CurrentRun = 1 });
        // The owner builds one entry per level; the level past the guild's records is still locked.
        var levels = new[] { 2011, 2012, 2013 }.Select((id, i) => new ClientGuildInstanceLevelInfo
            { mConfPveLevelInfo = loader.GetPveLevelInfo(id), isLock = i >= instance.LevelInfo.Count, ownerProGuildInstanceInfo = instance }).ToList();
        // Sprite names follow level_<id> and guild_<id>_bg, plus the item and card sprites.
        var sprites = Sprites("level_2011", "level_2012", "level_2013", "guild_201_bg", "Item_StrengthPill", "Card_ZhaoYun");

        var screen = Open<GuildPveUIController>("UI/GuildPve");
        // The box and drop controllers are set on the instantiated screen, not the asset, from
        // three numbered children each.
        screen.ItemBoxList = Enumerable.Range(0, 3).Select(i => At<PveInstanceLevelsBoxItemController>(screen.gameObject, "Boxes/Box" + i)).ToArray();
        screen.DropItemSpriteList = Enumerable.Range(0, 3).Select(i => At<PveInstanceLevelsBonusItemController>(screen.gameObject, "Drops/Drop" + i)).ToArray();
        screen.SetLevelsBackGround(loader.GetPveInstanceInfo(201).LevelsUIBackGround, sprites);
        Assert.Equal("guild_201_bg", screen.GuildPveInstanceBackGround.spriteName);

        // Index 1 asks for the second level to be selected, and the tile made for it is returned.
        var selected = screen.SetGuildInstanceLevelInfoList(levels, 1, sprites);
        var tiles = Rows(screen.LevelItemUIPrefab);
        // Tiles are named by index padded to three digits; progress in hundredths shows with two
        // decimals, so 2550 becomes 25.50 %.
        Assert.Equal(new[] { "000 Outer Gate 100.00 % level_2011", "001 Watchtower 25.50 % level_2012" },
            tiles.Take(2).Select(t => string.Join(" ", t.name, t.Name.text, t.StarProgressBarValueUILabel.text, t.Picture.spriteName)));
        // The third level, past the two records, shows locked and has no star bar.
        Assert.True(tiles[2].Locked.activeSelf && tiles[2].LockUISprite.gameObject.activeSelf);
        Assert.False(tiles[2].StarProgressBar.gameObject.activeSelf || tiles[0].Locked.activeSelf);
        Assert.Same(tiles[1], selected);
        // Marking the selected tile is left to the caller.
        selected.SetSelected(true);
        Assert.True(selected.Selected.activeSelf);

        screen.SetCurrentGuildInstanceLevelInfo((int)levels[1].mConfPveLevelInfo.MaxChallengeCount, levels[1].mConfPveLevelInfo, instance.LevelInfo[1]);
        screen.SetInstanceInfo(instance);
        Assert.Equal(("Watchtower", "1/5", "4", 0.5f), (screen.InstanceName.text, screen.LevelStrengthCostLabel.text, screen.TodayCountLabel.text, screen.StarProgressBar.value));

        int boxClicked = 0;
        screen.EventOnPveInstaceLevelsBoxItemClick += b => boxClicked = b.BoxItemId;
        var rewards = loader.GetGuildInstanceLevelListInfo(loader.GetPveInstanceInfo(201).GuildInstanceLevelListId);
        // Rewards come from the level list of dungeon 201. Each box's x is its threshold minus 50:
        // 25 % sits at -25, 50 % at 0 and 100 % at 50.
        screen.SetInstanceProgressRewardInfo(rewards.Reward, instance, rewards);
        // Boxes sit along the 100-wide bar at their thresholds; the first two are reached at 50 %.
        Assert.Equal(new[] { "25 % -25 True", "50 % 0 True", "100 % 50 False" },
            screen.ItemBoxList.Select(b => string.Join(" ", b.ProgressLabel.text, b.transform.localPosition.x, b.BoxOpened.activeSelf)));
        screen.ItemBoxList[2].BoxButton.gameObject.SendMessage("OnClick");
        // The third box reports its id, 5003.
        Assert.Equal(5003, boxClicked);

        var drops = new List<ProDropItemInfo> { new ProDropItemInfo { Type = (int)ItemType.ItemType_Item, Id = 401, Num = 1 },
            new ProDropItemInfo { Type = (int)ItemType.ItemType_CardFragment, Id = 101, Num = 1 } };
        // Two drops fill two slots, the item without the fragment mark and the card fragment with
        // it; the third slot is hidden.
        screen.SetDropItemList(drops, sprites);
        Assert.Equal(new[] { "Strength Pill Item_StrengthPill False", "Zhao Yun Card_ZhaoYun True" },
            screen.DropItemSpriteList.Take(2).Select(d => string.Join(" ", d.NameLabel.text, d.IconSprite.spriteName, d.FragmentMark.activeSelf)));
        Assert.False(screen.DropItemSpriteList[2].gameObject.activeSelf);

        // A scroll target of 2 is set before the frames run, and the bar reads 1 after them.
        screen.SetScrollValue(2);
        screen.HideTipsGuildPVEUI();
        // Shown with 2, the tips panel appears only after a 0.5 s frame. Its time label reads 0
        // after four frames in all (2 s) and stays at 0 through four more.
        screen.ShowTipsGuildPVEUI("Wang", "Vice leader", 2);
        Assert.False(screen.TipsGuildPVEUI.activeSelf);
        Engine.RunFrame(0.5f);
        Assert.True(screen.TipsGuildPVEUI.activeSelf);
        Engine.RunFrames(3, 0.5f);
        Assert.Equal(("Wang", "0", 1f), (screen.TipsGuildInfoPlayerName.text, screen.TipsGuildInfoPveLevelTime.text, screen.LevelPanel.horizontalScrollBar.value));
        Engine.RunFrames(4, 0.5f);
        Assert.Equal("0", screen.TipsGuildInfoPveLevelTime.text);
    }

    [Fact]
    public void C19_PassRewardShowsItemsCountsAndProgress()
    {
        Client();
        // The client is made first, though its context is not kept.
        var reward = Open<GuildPveInstanceRewardUIController>("UI/GuildPveInstanceReward");
        for (int i = 0; i < 3; i++)
        {
            // Three item slots are added from the prefab's children before filling, each with its
            // count label.
            reward.ItemSpriteList.Add(At<UISprite>(reward.gameObject, "Item" + i));
            reward.ItemCountUILabelList.Add(At<UILabel>(reward.gameObject, "Item" + i + "/Count"));
        }
        var items = new List<ProDropItemInfo> { new ProDropItemInfo { Type = (int)ItemType.ItemType_Item, Id = 401, Num = 2 },
            new ProDropItemInfo { Type = (int)ItemType.ItemType_Card, Id = 101, Num = 1 } };
        // 75 shows as "75%", and the two items fill the first two slots with their counts.
        reward.SetPveInstanceRewardInfo(75, items, Sprites("Item_StrengthPill", "Card_ZhaoYun"));
        Assert.Equal("75%", reward.SelectProgressLabel.text);
        Assert.Equal(new[] { "Item_StrengthPill 2", "Card_ZhaoYun 1" },
            reward.ItemSpriteList.Take(2).Select((s, i) => s.spriteName + " " + reward.ItemCountUILabelList[i].text));
        Assert.Equal(new[] { true, true, false }, reward.ItemSpriteList.Select(s => s.gameObject.activeSelf));

        var confirmed = 0;
        // The handler hides the reward itself, so the screen ends inactive.
        reward.EventOnConfirmButtonClick += r => { confirmed++; r.Hide(); };
        reward.ConfirmButton.gameObject.SendMessage("OnClick");
        Assert.Equal(1, confirmed);
        Assert.False(reward.gameObject.activeSelf);
    }

    [Fact]
    public void C20_ServerRankingRowsAndFirstKill()
    {
        Client();
        // The prefab keeps the first-kill labels in one group.
        var asset = (GameObject)Resources.Load("UI/GuildPveQuanFuRankingandFirstKill");
        var prefab = asset.GetComponent<GuildPveQuanFuRankingandFirstKillUIController>();
        // The first-kill labels are set on the asset before it is instantiated.
        prefab.FirstKillerGuildName = At<UILabel>(asset, "FirstKill/FirstKillerGuildName");
        prefab.FirstKillerName = At<UILabel>(asset, "FirstKill/FirstKillerName");
        prefab.FirstKillerLevel = At<UILabel>(asset, "FirstKill/FirstKillerLevel");
        prefab.FirstKillTime = At<UILabel>(asset, "FirstKill/FirstKillTime");
        prefab.FirstKillerSprite = At<UISprite>(asset, "FirstKill/FirstKillerSprite");
        var screen = ((GameObject)Object.Instantiate(asset)).GetComponent<GuildPveQuanFuRankingandFirstKillUIController>();

        // An empty ranking shows the no-ranking label.
        screen.SetQuanFuLevelRankingInfo(new List<ProGuildInstanceLevelRankInfo>());
        screen.ShowQuanFuRanking();
        Assert.True(screen.NoRankingLabel.gameObject.activeSelf);

        screen.SetQuanFuLevelRankingInfo(new List<ProGuildInstanceLevelRankInfo>
        {
            new ProGuildInstanceLevelRankInfo { Rank = 1, PlayerName = "Li", GuildName = "Cloud", DamageValue = 9000 },
            new ProGuildInstanceLevelRankInfo { Rank = 2, PlayerName = "Sun", GuildName = "Rain", DamageValue = 7000 },
        });
        screen.ShowQuanFuRanking();
        // Ten frames pass before the rows are read; rows are named by their index padded to three
        // digits.
        Engine.RunFrames(10);
        Assert.False(screen.NoRankingLabel.gameObject.activeSelf);
        Assert.True(screen.ScrollwViewParentInstanceRanking.activeSelf && screen.QuanFuRankingChoosen.gameObject.activeSelf);
        Assert.Equal(new[] { "000 1 Li Cloud 9000", "001 2 Sun Rain 7000" }, Rows(screen.GuildPveQuanFuRankingItemUIPrefab)
            .Select(r => string.Join(" ", r.name, r.RankLabel.text, r.PlayerNameLabel.text, r.GuildNameLabel.text, r.DamageLabel.text)));

        // Card 0 and null texts mean no first kill: its label shows, and the first-kill group and
        // the ranking view are hidden.
        screen.SetFirstKillerInfo(0, null, null, 0, null, Sprites());
        screen.ShowQuanFuFistKill();
        Assert.True(screen.NoFirstKillLabel.gameObject.activeSelf);
        Assert.False(screen.FirstKillerName.transform.parent.gameObject.activeSelf || screen.ScrollwViewParentInstanceRanking.activeSelf);

        // Card 101 gives the killer's head the Card_ZhaoYun sprite.
        screen.SetFirstKillerInfo(101, "Cloud", "Li", 30, "2026-12-14 21:05", Sprites("Card_ZhaoYun"));
        screen.ShowQuanFuFistKill();
        Assert.False(screen.NoFirstKillLabel.gameObject.activeSelf);
        Assert.True(screen.FirstKillerName.transform.parent.gameObject.activeSelf && screen.QuanFuFirstKill.gameObject.activeSelf);
        Assert.Equal(("Cloud", "Li", "30", "2026-12-14 21:05", "Card_ZhaoYun"), (screen.FirstKillerGuildName.text, screen.FirstKillerName.text,
            screen.FirstKillerLevel.text, screen.FirstKillTime.text, screen.FirstKillerSprite.spriteName));
    }
}
