using System.Collections.Generic;
using System.Linq;
using Quaterex.ProjectM.BattleSimulater;
using Quaterex.ProjectM.BattleSimulater.FightActorNs;
using Quaterex.ProjectM.Config;
using Quaterex.ProjectM.LogicData;
using Quaterex.ProjectM.LogicData.LogicSceneActorNs;
using Xunit;

// Guild dungeon level 2013 (ConfigData): wave 1 of three monsters, then the boss wave (boss, healer, archer).
public class PveBattleTests
{
    internal class Recorder : IPveBattleListener
    {
        public GuildPveBattle Battle;
        public List<string> Events = new List<string>();
        public List<(MonsterFightActor actor, bool isBoss, bool isDead)> Drops = new List<(MonsterFightActor, bool, bool)>();
        /// <summary>Colour changes and ends of random balls, with the colour's skill balls at that moment.</summary>
        public List<(string kind, ProfessionType color, int count)> Balls = new List<(string, ProfessionType, int)>();
        public void OnBattleStart() { }
        public void OnBattleEnd() { }
        public void OnFightActorSubstitute(FightActor deadActor, FightActor substituteActor) { }
        public void OnFightActorLeave(FightActor actor) { }
        public void OnPveMonsterPreEnterBattle(int startLine) { Events.Add("pre " + startLine); }
        public void OnWaveEndDropItem(MonsterFightActor actor, bool isBoss)
        {
            Drops.Add((actor, isBoss, actor.IsDead));
        }
        public void OnRandomBallStart() { Events.Add("ball start"); }
        public void OnRandomBallChangeColor(ProfessionType color)
        {
            Events.Add("ball " + color);
            Balls.Add(("color", color, Battle.GetSkillBallCount(color)));
        }
        public void OnRandomBallEnd(ProfessionType color, bool isSkillBallFull)
        {
            Events.Add("ball end " + color);
            Balls.Add((isSkillBallFull ? "full" : "end", color, Battle.GetSkillBallCount(color)));
        }
        public void OnRandomBallDisappear() { Events.Add("ball gone"); }
    }

    static ConfPveLevelInfo Level { get { return LogicDataHelper.ConfigDataLoader.GetPveLevelInfo(2013); } }

    internal static (GuildPveBattleSimCtx, GuildPveBattle, Recorder) NewBattle(string saved, int cardCount, int seed)
    {
        var ctx = new GuildPveBattleSimCtx();
        ctx.InitBattleCtxFromSerializedInfo(saved, Level);
        var team = BattleTests.Team(101);
        team.CardInfoList.RemoveRange(0, team.CardInfoList.Count - cardCount);
        var recorder = new Recorder();
        var battle = new GuildPveBattle(1, 50, seed, (int)Level.MonsterLevel, ctx, recorder, Level.PrimaryKey, team);
        recorder.Battle = battle;
        return (ctx, battle, recorder);
    }

    [Fact]
    public void FreshRunStopsInTheBossWaveAndTheResumedRunFinishesIt()
    {
        // The last three cards (shooter, healer, attacker) fall to the boss wave.
        var (first, firstBattle, firstRecorder) = NewBattle("", 3, 1);
        firstBattle.Run();
        Assert.Equal(1, first.WinTeam);
        Assert.Equal(1, first.PveBattleStartWaveId);
        Assert.Equal(2, first.PveBattleEndWaveId);
        Assert.Equal(2, first.CurrentRun);
        Assert.Equal(firstBattle.CurrTime, first.BattleEndTime);
        Assert.True(first.BattleEndTime < 120000);
        Assert.Equal(3, first.EndWaveMonsterHpList.Count);
        Assert.Contains(first.EndWaveMonsterHpList, hp => hp > 0);
        Assert.Contains(0, first.EndWaveMonsterHpList);
        Assert.InRange(first.ProcessCurrent, 5000, 9999);
        Assert.Equal(first.ProcessCurrent, first.ProcessAdd);
        Assert.True(first.DamageValue > 0);
        Assert.Equal(firstRecorder.Drops.Count, first.DropItemList.Count);
        // Monsters enter by StartDelay, ties in config order: wave 1 lines 0,1,2; boss wave 1,0,2.
        Assert.Equal(new[] { "pre 0", "pre 1", "pre 2", "pre 1", "pre 0", "pre 2" }, firstRecorder.Events.Where(e => e.StartsWith("pre")));

        // The full team resumes the boss wave with the saved HP; the monster saved dead stays out.
        var (second, battle, recorder) = NewBattle(first.SerializeBattleCtxInfo(), 5, 2);
        Assert.Equal(2, second.PveBattleStartWaveId);
        Assert.Equal(first.EndWaveMonsterHpList, second.StartWaveMonsterHpList);
        var waveMonsterIds = LogicDataHelper.ConfigDataLoader.GetBattleWaveInfo(2).WaveMonsterIdList;
        var enterHp = new Dictionary<int, int>();
        while (!battle.IsBattleEnd)
        {
            battle.TickFrame();
            foreach (MonsterFightActor monster in battle.GetTeamActorList(1))
            {
                enterHp.TryAdd(monster.MonsterWaveId, monster.CurrHP);
            }
        }
        var expected = waveMonsterIds.Select((id, i) => (id, hp: first.EndWaveMonsterHpList[i])).Where(m => m.hp > 0);
        Assert.Equal(expected.ToDictionary(m => m.id, m => m.hp), enterHp);
        Assert.Equal(0, second.WinTeam);
        Assert.Equal(new[] { 0, 0, 0 }, second.EndWaveMonsterHpList);
        Assert.Equal(10000, second.ProcessCurrent);
        Assert.Equal(10000 - first.ProcessCurrent, second.ProcessAdd);
        Assert.Equal("2:" + string.Join(",", first.EndWaveMonsterHpList) + ";2:0,0,0", second.SerializeBattleCtxInfo());
    }

    [Fact]
    public void ClearedLevelDropsWhatTheNoBattleRollGivesForItsSeed()
    {
        var (ctx, battle, recorder) = NewBattle("", 5, 7);
        battle.Run();
        Assert.Equal(0, ctx.WinTeam);
        var rolled = new List<KeyValuePair<ItemType, int>>();
        PveBattleDropItemManager.GetPveBattleDropItemWithOutBattleSimulate(7, Level.PrimaryKey, 0, rolled);
        Assert.Equal(rolled.OrderBy(i => i.ToString()), ctx.DropItemList.OrderBy(i => i.ToString()));
        // Each drop was reported on its monster's death, a boss drop on the boss.
        Assert.Equal(ctx.DropItemList.Count, recorder.Drops.Select(d => d.actor.MonsterWaveId).Distinct().Count());
        Assert.All(recorder.Drops, d => Assert.True(d.isDead && d.isBoss == d.actor.IsBoss));
        var bossItems = Level.BossItemDropList.Select(i => new KeyValuePair<ItemType, int>(i.Type, i.Id)).ToList();
        Assert.Equal(recorder.Drops.Select(d => d.isBoss), ctx.DropItemList.Select(bossItems.Contains));
    }

    [Fact]
    public void BossWaveRandomBallCyclesTeamColoursAndGrantsABallOnClickOrTimeout()
    {
        var (ctx, battle, recorder) = NewBattle("", 5, 7);
        var events = recorder.Events;
        ProfessionType? clicked = null;
        while (!battle.IsBattleEnd)
        {
            battle.TickFrame();
            if (events.LastOrDefault() == "ball start")
            {
                // Not yet active: a click is ignored.
                Assert.False(battle.OnRandomBallClicked());
            }
            // The player clicks the first ball once it shows a colour.
            if (clicked == null && recorder.Balls.Count != 0)
            {
                var (_, color, count) = recorder.Balls[0];
                clicked = color;
                Assert.True(battle.OnRandomBallClicked());
                Assert.Equal(count + 1, battle.GetSkillBallCount(color));
            }
        }
        // No ball before the boss wave's monsters are announced.
        int bossWave = events.Select((e, i) => (e, i)).Where(p => p.e.StartsWith("pre")).ElementAt(3).i;
        int firstBall = events.IndexOf("ball start");
        Assert.True(firstBall > bossWave);
        // Clicked at its first colour: it ends with that colour.
        Assert.Equal(new[] { "ball start", "ball " + clicked, "ball end " + clicked }, events.Skip(firstBall).Take(3));
        // A later ball nobody clicks runs through the team's colours until it times out.
        int secondBall = events.IndexOf("ball start", firstBall + 1);
        var second = events.Skip(secondBall + 1).TakeWhile(e => !e.StartsWith("ball end")).ToList();
        Assert.Equal(8, second.Count);
        Assert.All(second, e => Assert.StartsWith("ball Profession", e));
        Assert.StartsWith("ball end", events[secondBall + 9]);
        // Its timeout grants a ball of its last colour.
        var (_, lastColor, lastCount) = recorder.Balls[9];
        Assert.Equal(("end", lastColor, lastCount + 1), recorder.Balls[10]);
    }

    [Fact]
    public void ShootersShootAHealerStandingInTheirLineBelowTheirShotsHeight()
    {
        // Two shooters resume the boss wave; the healer stops in their line, further below them than a shot reaches.
        var ctx = new GuildPveBattleSimCtx();
        ctx.InitBattleCtxFromSerializedInfo("2:6280,1094,1560;2:3003,1680,0", Level);
        var team = BattleTests.Team(101);
        team.CardInfoList.Clear();
        team.CardInfoList.AddRange(new[] { 103, 203 }.Select(CardInfoFactory.CreateCardInfo));
        new GuildPveBattle(7, 50, 3, (int)Level.MonsterLevel, ctx, null, Level.PrimaryKey, team).Run();
        Assert.Equal(0, ctx.WinTeam);
        Assert.True(ctx.BattleEndTime < 120000);
    }

    [Fact]
    public void ASavedWaveWithAllMonstersDeadResumesAtTheNextWaveAtFullHp()
    {
        var ctx = new GuildPveBattleSimCtx();
        ctx.InitBattleCtxFromSerializedInfo("1:2147483647,2147483647,2147483647;1:0,0,0", Level);
        Assert.Equal(2, ctx.PveBattleStartWaveId);
        Assert.Equal(new[] { int.MaxValue, int.MaxValue, int.MaxValue }, ctx.StartWaveMonsterHpList);

        // The last wave cleared: the level starts again at its first wave.
        var cleared = new GuildPveBattleSimCtx();
        cleared.InitBattleCtxFromSerializedInfo("2:1140,0,0;2:0,0,0", Level);
        Assert.Equal(1, cleared.PveBattleStartWaveId);
        Assert.Equal(new[] { int.MaxValue, int.MaxValue, int.MaxValue }, cleared.StartWaveMonsterHpList);
    }

    [Fact]
    public void ABallWithNoCardOnTheFieldToColourItDisappearsAndGrantsNothing()
    {
        // A team with no start grids waits in reserve while the boss wave runs to the time limit.
        var ctx = new GuildPveBattleSimCtx();
        ctx.InitBattleCtxFromSerializedInfo("2:3003,1680,0;2:3003,1680,0", Level);
        var team = BattleTests.Team(101);
        team.ActorInitGridIndex.Clear();
        var recorder = new Recorder();
        var battle = new GuildPveBattle(1, 50, 3, (int)Level.MonsterLevel, ctx, recorder, Level.PrimaryKey, team);
        recorder.Battle = battle;
        battle.Run();
        Assert.Equal(1, ctx.WinTeam);
        Assert.Equal(new[] { "ball start", "ball gone" }, recorder.Events.Where(e => e.StartsWith("ball")).Take(2));
        Assert.DoesNotContain(recorder.Events, e => e.StartsWith("ball end"));
    }
}
