/*
 * Runs the PvP battle simulator in-process and checks what it reports. Whole battles are built
 * from two five-card teams and run with a seed. A listener turns each callback into a string, so
 * one run can be compared with another event by event. Other tests start a battle for one frame
 * and then drive single parts directly: the healer AI and the test mode for balls, a cast timeline
 * against a clock the test owns, capsule and central-point targeting, a fly object's hit cap, the
 * seeded random generator, and the protobuf form of a player command.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using ProtoBuf;
using Quaterex.ProjectM.BattleSimulater;
using Quaterex.ProjectM.BattleSimulater.FightActorNs;
using Quaterex.ProjectM.BattleSimulater.Process;
using Quaterex.ProjectM.Config;
using Quaterex.ProjectM.LogicData.LogicSceneActorNs;
using Xunit;

public class BattleTests
{
    /// <summary>
    /// Keeps callbacks in arrival order as short strings so two runs can be compared whole. The
    /// ball pre-notification adds nothing, and each actor that pays balls goes to Casters rather
    /// than Events.
    /// </summary>
    internal class Recorder : IPvpBattleListener
    {
        public List<string> Events = new List<string>();
        public List<FightActor> Casters = new List<FightActor>();
        public void OnBattleStart() { Events.Add("start"); }
        public void OnBattleEnd() { Events.Add("end"); }
        public void OnFightActorSubstitute(FightActor dead, FightActor incoming) { Events.Add("substitute " + incoming.Name); }
        public void OnFightActorLeave(FightActor actor) { Events.Add("leave " + actor.Name); }
        public void OnPvpFightStart() { Events.Add("fight"); }
        public void OnPvpFightActorTakeSkillBallPreNtf(FightActor actor) { }
        public void OnPvpFightActorTakeSkillBall(bool isAdded, FightActor actor) { Events.Add("ball " + actor.Name); }
        public void OnBufAddSkillBallOnKill(ProfessionType professionType, bool isAdded, FightActor actor) { Events.Add("kill ball " + actor.Name); }
        public void OnPvpDecreaseSkillBall(FightActor actor, int cost) { Casters.Add(actor); }
    }

    /// <summary>
    /// Five cards with ids firstCardId to firstCardId + 4 but only four start cells. The full
    /// battle expects substitute events, and the healer test relies on cards without a cell waiting
    /// in reserve.
    /// </summary>
    internal static PlayerBattleTeamInfo Team(int firstCardId)
    {
        var team = new PlayerBattleTeamInfo();
        for (int i = 0; i < 5; i++)
        {
            team.CardInfoList.Add(CardInfoFactory.CreateCardInfo(firstCardId + i));
        }
        team.ActorInitGridIndex.AddRange(new[] { new Vector2D(0, 0), new Vector2D(0, 1), new Vector2D(2, 1), new Vector2D(1, 2) });
        return team;
    }

    /// <summary>
    /// Builds a new context, listener and teams on every call, so two calls with one seed share no
    /// state and any difference between them comes from the simulator.
    /// </summary>
    internal static (PvpBattle, PvpBattleSimCtx, Recorder) RunPvp(int seed)
    {
        var ctx = new PvpBattleSimCtx();
        var recorder = new Recorder();
        var battle = new PvpBattle(1, 50, seed, ctx, recorder, Team(101), Team(201));
        battle.Run();
        return (battle, ctx, recorder);
    }

    [Fact]
    public void PvpBattleRunsToAWinnerAndRepeatsForTheSameSeed()
    {
        var (battle, ctx, recorder) = RunPvp(7);
        Assert.True(battle.IsBattleEnd);
        Assert.InRange(ctx.WinTeam, 0, 1);
        // The winning team must also have more kills than the loser.
        Assert.True(battle.GetTeamKillCount(ctx.WinTeam) > battle.GetTeamKillCount(1 - ctx.WinTeam));
        Assert.Equal(new[] { "start", "fight" }, recorder.Events.Take(2));
        Assert.Equal("end", recorder.Events.Last());
        Assert.Contains(recorder.Events, e => e.StartsWith("leave "));
        Assert.Contains(recorder.Events, e => e.StartsWith("substitute "));
        Assert.Contains(recorder.Events, e => e.StartsWith("kill ball "));
        // Every profession casts its active skill, paying balls granted over time.
        Assert.Equal(4, recorder.Casters.Select(a => a.ProfessionType).Distinct().Count());

        // A second run with seed 7 must match in winner, final time, kill count and the whole
        // event list.
        var (again, againCtx, againRecorder) = RunPvp(7);
        Assert.Equal(ctx.WinTeam, againCtx.WinTeam);
        Assert.Equal(battle.CurrTime, again.CurrTime);
        Assert.Equal(battle.GetTeamKillCount(0), again.GetTeamKillCount(0));
        Assert.Equal(recorder.Events, againRecorder.Events);
    }

    [Fact]
    public void PvpHealerHealsItsOneHurtFriendAndABallTestSpendsNothing()
    {
        // Team 1 waits in reserve, so nobody fights; the defender alone is hurt once the heal CD is over.
        var team = new PlayerBattleTeamInfo();
        team.CardInfoList.AddRange(new[] { 102, 104 }.Select(CardInfoFactory.CreateCardInfo));
        team.ActorInitGridIndex.AddRange(new[] { new Vector2D(0, 1), new Vector2D(1, 1) });
        var reserve = Team(201);
        // With its cells cleared, none of team 1's five cards has a start cell.
        reserve.ActorInitGridIndex.Clear();
        var recorder = new Recorder();
        var battle = new PvpBattle(1, 50, 1, new PvpBattleSimCtx(), recorder, team, reserve);
        // Frames are ticked until the battle clock reaches 2500, and only then is damage dealt.
        while (battle.CurrTime < 2500)
        {
            battle.TickFrame();
        }
        var defender = (PvpCardFightActor)battle.GetTeamActorList(0)[0];
        var healer = battle.GetTeamActorList(0)[1];
        // The null arguments give the damage no source; 1000 is taken from the defender's HP.
        defender.OnDamage(null, null, 1000, false);
        // The healer's AI must report that idling found it something to do.
        Assert.True(healer.AI.OnIdle());
        for (int i = 0; i < 40; i++)
        {
            battle.TickFrame();
        }
        // Any heal in the next 40 frames lifts HP above MaxHP - 1000.
        Assert.True(defender.CurrHP > defender.MaxHP - 1000);

        // A test of the balls takes none and tells no one.
        defender.SkillBallCountCurr = 2;
        // The final true selects the test mode: the call confirms that 2 balls are there without
        // taking them.
        Assert.True(battle.DecreaseSkillBall(defender, 2, true));
        Assert.Equal(2, defender.SkillBallCountCurr);
        Assert.Empty(recorder.Casters);
    }

    /// <summary>
    /// Logs each callback with Now, the test's own clock, which the loop advances only after a
    /// tick. Each entry therefore carries the start time of the tick that raised it.
    /// </summary>
    internal class TimelineSource : ProcessSource
    {
        public List<string> Log = new List<string>();
        public int Now;
        internal override void OnProcessStart(ProcessBase process) { Log.Add("start " + Now); }
        internal override void OnProcessEnd(ProcessBase process) { Log.Add("end " + Now); }
        internal override void OnProcessCancel(ProcessBase process) { Log.Add("cancel " + Now); }
        internal override void OnProcessEvent(ProcessBase process, ProcessEventType eventType, int index) { Log.Add(eventType + " " + Now); }
    }

    [Fact]
    public void CastMagicTimelineHitsAtItsDataTimeAndEndsAtEndTime()
    {
        // ProcessData.json: "sword" CastMagic has OnHit at 300 ms and EndTime 600 ms.
        var battle = new PvpBattle(1, 50, 1, new PvpBattleSimCtx(), null, Team(101), Team(201));
        var actor = FightActorFactory.CreateCardFightActor(1, 0, battle, CardInfoFactory.CreateCardInfo(101));
        var source = new TimelineSource();
        var process = new ProcessCastMagic(actor, source);
        // Setup has to come before OnStart.
        process.SetupBeforeStart(-1);
        process.OnStart();
        // OnTick returns false once the process ends, which stops the loop before Now moves on, so
        // the last entry keeps 600.
        while (process.OnTick(50))
        {
            source.Now += 50;
        }
        // The tick covering [300, 350) fires the hit; the one covering [600, 650) ends it.
        Assert.Equal(new[] { "start 0", "OnHit 300", "end 600" }, source.Log);
    }

    /// <summary>
    /// Ticks one frame so the actors stand at their start cells before positions are queried; no
    /// listener is attached.
    /// </summary>
    internal static PvpBattle StartedPvp()
    {
        var battle = new PvpBattle(1, 50, 1, new PvpBattleSimCtx(), null, Team(101), Team(201));
        battle.TickFrame();
        return battle;
    }

    [Fact]
    public void ChargeCapsuleCatchesWhatItPassesInEitherDirection()
    {
        // Both defenders stand in line 1, 120 from the centre: team 0 at +X, team 1 at -X.
        var battle = StartedPvp();
        var start = new Vector2D(0, 0);
        // The capsule starts at the centre and has a signed length of 240 along X. The last
        // argument picks the team searched: +X for team 0 finds its defender at +120, -X for team
        // 1 finds that team's defender, and -X for team 0 finds nothing.
        Assert.Equal("Zhao Dun", Assert.Single(battle.GetActorsInCapsuleOfX(start, 40, 240, 0)).Name);
        Assert.Equal("Tie Shan", Assert.Single(battle.GetActorsInCapsuleOfX(start, 40, -240, 1)).Name);
        Assert.Empty(battle.GetActorsInCapsuleOfX(start, 40, -240, 0));
    }

    [Fact]
    public void CentralPointOnTheSourceItselfIsTheVerticalLineThroughIt()
    {
        // No enemy stands near x = 120, the defender's column; team 1's defender is at x = -120.
        var battle = StartedPvp();
        var defender = battle.GetTeamActorList(0).Single(a => a.Name == "Zhao Dun");
        // The point passed is the defender's own location, with 480 as the last argument.
        Assert.Null(battle.GetNearestActorByCentralPoint(defender, defender.CurrLocation, 480));
    }

    [Fact]
    public void FlyObjectStopsAtItsHitCap()
    {
        // Team 0's shooter at (600,0) shoots along line 1, through team 1's defender to its shooter.
        var battle = StartedPvp();
        // The shooter is picked by profession, so the test does not depend on actor order.
        var shooter = battle.GetTeamActorList(0).Single(a => a.ProfessionType == ProfessionType.ProfessionType_Shooter);
        // Team 1 stands at negative X, so sorting its line-1 actors by X descending puts the one
        // nearest the shooter first: the defender at -120, then the shooter behind it.
        var targets = battle.GetTeamActorList(1).Where(a => a.CurrLocation.Y == 0).OrderByDescending(a => a.CurrLocation.X).ToList();
        var process = new ProcessFlyObject(shooter, shooter.ActiveSkill);
        process.SetupBeforeStart(-1, 0, 500, 0, 0, 0, 0, false, 1, null, 1);
        process.OnStart();
        // ticks starts at 1, so the count includes the tick that returns false; the cap of 100
        // stops a fly object that never ends.
        int ticks = 1;
        while (process.OnTick(50) && ticks < 100)
        {
            ticks++;
        }
        // The flight ends on the eleventh 50 ms tick, and by then the first target has been hurt.
        Assert.Equal(11, ticks);
        Assert.True(targets[0].CurrHP < targets[0].MaxHP);
        // An ended process stays ended, and the second target on the same line keeps full HP.
        Assert.False(process.OnTick(50));
        Assert.Equal(targets[1].MaxHP, targets[1].CurrHP);
    }

    [Fact]
    public void RandomIntRepeatsItsSequenceForASeed()
    {
        var a = new RandomInt(12345);
        var b = new RandomInt(12345);
        var first = Enumerable.Range(0, 20).Select(_ => a.Next()).ToList();
        Assert.Equal(first, Enumerable.Range(0, 20).Select(_ => b.Next()));
        Assert.All(first, v => Assert.InRange(v, 0, 999999999));
        Assert.True(first.Distinct().Count() > 15);
        // Each new RandomInt(54321) yields only its first value, so the comparison is with that
        // one value repeated 20 times, which must still differ from the seed-12345 list.
        Assert.NotEqual(first, Enumerable.Range(0, 20).Select(_ => new RandomInt(54321).Next()));
        var c = new RandomInt(12345);
        // For one seed, Next(6) must give the same values as Next() % 6.
        Assert.Equal(first.Select(v => v % 6), Enumerable.Range(0, 20).Select(_ => c.Next(6)));
    }

    [Fact]
    public void PlayerInputCmdRoundTripsThroughProtobuf()
    {
        // The negative location checks that signed values survive the encoding.
        var cmd = new PlayerInputCmd
        {
            CmdType = PlayerInputCmdType.PlayerInputCmdType_Move2Grid, SrcActor = 3, InputTime = 12500,
            DestGridIndex = new Vector2D(4, 2), DestLocation = new Vector2D(-600, -240), Param = 9,
        };
        var stream = new MemoryStream();
        Serializer.Serialize(stream, cmd);
        // Rewinds the stream so Deserialize reads from the start of what was written.
        stream.Position = 0;
        var copy = Serializer.Deserialize<PlayerInputCmd>(stream);
        Assert.Equal(cmd.CmdType, copy.CmdType);
        Assert.Equal(cmd.SrcActor, copy.SrcActor);
        Assert.Equal(cmd.InputTime, copy.InputTime);
        Assert.Equal(cmd.DestGridIndex, copy.DestGridIndex);
        Assert.Equal(cmd.DestLocation, copy.DestLocation);
        Assert.Equal(cmd.Param, copy.Param);
    }
}
