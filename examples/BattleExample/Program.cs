using System;
using System.IO;
using System.Linq;
using Quaterex.ProjectM.BattleSimulater;
using Quaterex.ProjectM.BattleSimulater.Process;
using Quaterex.ProjectM.BattleSimulater.SceneDataNs;
using Quaterex.ProjectM.LogicData;
using Quaterex.ProjectM.LogicData.LogicSceneActorNs;

// Runs one PvP auto battle, then the guild dungeon level 2013 in two runs, on the shipped data:
// dotnet run --project examples/BattleExample -- <seed>
int seed = args.Length > 0 ? int.Parse(args[0]) : 1;
string dataDir = Path.Combine(AppContext.BaseDirectory, "ConfigData");
LogicDataHelper.ConfigDataLoader = new ConfigDataLoader(dataDir);
BattleSimulaterManager.ProcessDataLoader = new ProcessDataLoader(dataDir);

PlayerBattleTeamInfo Team(int firstCardId)
{
    var team = new PlayerBattleTeamInfo();
    for (int i = 0; i < 5; i++)
    {
        team.CardInfoList.Add(CardInfoFactory.CreateCardInfo(firstCardId + i));
    }
    // Attacker and defender in front, the shooter at the back, the healer between; the fifth card waits.
    team.ActorInitGridIndex.AddRange(new[] { new Vector2D(0, 0), new Vector2D(0, 1), new Vector2D(2, 1), new Vector2D(1, 2) });
    return team;
}

var ctx = new PvpBattleSimCtx();
var battle = new PvpBattle(1, 50, seed, ctx, null, Team(101), Team(201));
battle.Run();
Console.WriteLine("seed {0}: team {1} wins after {2} ms", seed, ctx.WinTeam, battle.CurrTime);
Console.WriteLine("kills: team 0 {0}, team 1 {1}", battle.GetTeamKillCount(0), battle.GetTeamKillCount(1));
foreach (var actor in FightActorSceneInfo.CaptureField(battle))
{
    Console.WriteLine("  " + actor);
}

// Guild dungeon level 2013 (Chief's Hall): the last three cards start it fresh; the full team resumes where they stopped.
var level = LogicDataHelper.ConfigDataLoader.GetPveLevelInfo(2013);
string saved = "";
foreach (int cardCount in new[] { 3, 5 })
{
    var team = Team(101);
    team.CardInfoList.RemoveRange(0, team.CardInfoList.Count - cardCount);
    var pveCtx = new GuildPveBattleSimCtx();
    pveCtx.InitBattleCtxFromSerializedInfo(saved, level);
    var pve = new GuildPveBattle(2, 50, seed, (int)level.MonsterLevel, pveCtx, null, level.PrimaryKey, team);
    pve.Run();
    saved = pveCtx.SerializeBattleCtxInfo();
    Console.WriteLine("guild dungeon, {0} cards from wave {1}: team {2} wins after {3} ms, damage {4}",
        cardCount, pveCtx.PveBattleStartWaveId, pveCtx.WinTeam, pveCtx.BattleEndTime, pveCtx.DamageValue);
    Console.WriteLine("  end wave {0} (run {1}), monster HP {2}, progress {3} (+{4}) of 10000",
        pveCtx.PveBattleEndWaveId, pveCtx.CurrentRun, string.Join(",", pveCtx.EndWaveMonsterHpList), pveCtx.ProcessCurrent, pveCtx.ProcessAdd);
    Console.WriteLine("  drops: {0}", string.Join(", ", pveCtx.DropItemList.Select(item => item.Key + " " + item.Value)));
    Console.WriteLine("  saved: {0}", saved);
    if (pveCtx.WinTeam == 0)
    {
        break;
    }
}
