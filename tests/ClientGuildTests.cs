using System.Collections.Generic;
using System.Linq;
using Quaterex.ProjectM.Config;
using Quaterex.ProjectM.Core;
using Quaterex.ProjectM.Protocol;
using UnityEngine;
using Xunit;

[Collection("GameClient")]
public class ClientGuildTests
{
    static PlayerContext Client()
    {
        return new GameObject("GameClient").AddComponent<GameClient>().playerContext;
    }

    static Dictionary<string, SpriteInfo> Sprites(params string[] names)
    {
        return names.ToDictionary(n => n, n => new SpriteInfo { spriteName = n });
    }

    // A component at a path of a prefab asset, set up before the prefab is instantiated.
    static T At<T>(GameObject asset, string path) where T : Component
    {
        return asset.transform.Find(path).gameObject.GetComponent<T>();
    }

    // The chooser prefab: its card template in a grid, the card's reset buttons in their own group.
    static GuildPveBattleChooseUIController OpenChooser()
    {
        var asset = (GameObject)Resources.Load("UI/GuildPveBattleChoose");
        var card = At<GuildBattleChooseItemUIController>(asset, "Grid/BattleChooseItem");
        asset.GetComponent<GuildPveBattleChooseUIController>().BattleChooseItem = card;
        card.ResetBattle_ResetUIButton = At<UIButton>(asset, "Grid/BattleChooseItem/ResetBattle/ResetBattle_ResetUIButton");
        card.ResetBattle_GoToUIButton = At<UIButton>(asset, "Grid/BattleChooseItem/ResetBattle/ResetBattle_GoToUIButton");
        return ((GameObject)Object.Instantiate(asset)).GetComponent<GuildPveBattleChooseUIController>();
    }

    static void Guild(PlayerContext player, int level, GuildTitle title, params ProGuildInstanceInfo[] chapters)
    {
        player.GuildCtx.proGuildDetailInfo = new ProGuildDetailInfo { Level = level };
        player.GuildCtx.guildTitle = title;
        var ack = new GuildInstanceInfoAck();
        ack.Chapters.AddRange(chapters);
        player.OnMessage(ack);
    }
    static T Open<T>(string prefab) where T : Component
    {
        return ((GameObject)Object.Instantiate(Resources.Load(prefab))).GetComponent<T>();
    }

    // The active clones a pooled list made from its template.
    static List<T> Rows<T>(T template) where T : Component
    {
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
        ranking.SetGuildPveInstanceRankingInfo(list);
        var rows = Rows(ranking.GuildPveInstanceRankingItemUIPrefab);
        Assert.Equal(new[] { "1 Li 9000", "2 Wang 4000" },
            rows.Select(r => r.RankLabel.text + " " + r.PlayerNameLabel.text + " " + r.DamageLabel.text));

        ranking.SetGuildPveInstanceRankingInfo(list.Take(1).ToList());
        Assert.Equal(rows.Take(1), Rows(ranking.GuildPveInstanceRankingItemUIPrefab));

        var closed = 0;
        ranking.EventOnCloseButtonClick += r => closed++;
        ranking.CloseButton.gameObject.SendMessage("OnClick");
        Assert.Equal(1, closed);
    }

    [Fact]
    public void C16_ChooserBuildsACardPerGuildDungeonTheGuildLevelReaches()
    {
        var running = new ProGuildInstanceInfo { InstanceId = 201, Status = (int)GuildInstanceStatus.GuildInstanceStatus_InProgress, ProgressPercent = 5050 };
        running.PassRewardList.Add(new ProDropItemInfo { Type = (int)ItemType.ItemType_Item, Id = 5001, Num = 2 });
        Guild(Client(), 3, GuildTitle.GuildTitle_CEO, running);

        var chooser = OpenChooser();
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
        Assert.Equal(("guild_203_lock", "Needs guild level 4"), (locked.Image.spriteName, locked.UnLockMessage.text));
        Assert.True(locked.UnLockMessage.gameObject.activeSelf && locked.UnlockBattleUIButton.gameObject.activeSelf);

        var chosen = new List<int>();
        chooser.EventOnBattleChooseItem_GotoButtonClick += c => chosen.Add(c.mClientPveInstanceInfo.InstanceId);
        chooser.EventOnBattleChooseItem_ReseButtonClick += c => chosen.Add(-c.mProGuildInstanceInfo.InstanceId);
        inProgress.GoToBattleUIButton.gameObject.SendMessage("OnClick");
        closed.UnlockBattleUIButton.gameObject.SendMessage("OnClick");
        Assert.Equal(new[] { 201, -202 }, chosen);
    }

    [Fact]
    public void C16_ClearedDungeonOffersResetToLeadersOnly()
    {
        var player = Client();
        var cleared = new ProGuildInstanceInfo { InstanceId = 201, Status = (int)GuildInstanceStatus.GuildInstanceStatus_Completed, ProgressPercent = 10000 };
        Guild(player, 3, GuildTitle.GuildTitle_VP, cleared);
        var chooser = OpenChooser();
        chooser.InitGuildPveBattleChoose(Sprites("guild_201", "guild_202_lock", "guild_203_lock"));
        var card = Rows(chooser.BattleChooseItem)[0];
        Assert.True(card.ResetBattle_ResetUIButton.transform.parent.gameObject.activeSelf);
        Assert.False(card.GoToBattleUIButton.gameObject.activeSelf || card.PrizeItemButton.gameObject.activeSelf);

        player.GuildCtx.guildTitle = GuildTitle.GuildTitle_Staff;
        chooser.UpdatePveBattleChoose(Sprites("guild_201", "guild_202_lock", "guild_203_lock"));
        var cards = Rows(chooser.BattleChooseItem);
        Assert.False(cards[0].ResetBattle_ResetUIButton.transform.parent.gameObject.activeSelf);
        Assert.True(cards[0].GoToBattleUIButton.gameObject.activeSelf && cards[0].GoToJinDuTiao.gameObject.activeSelf);
        // A member sees a closed dungeon's go-to button, without its bar.
        Assert.True(cards[1].GoToBattleUIButton.gameObject.activeSelf);
        Assert.False(cards[1].GoToJinDuTiao.gameObject.activeSelf || cards[1].UnlockBattleUIButton.gameObject.activeSelf);
    }
}
