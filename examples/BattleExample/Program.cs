using System;
using System.IO;
using Quaterex.ProjectM.BattleSimulater;
using Quaterex.ProjectM.BattleSimulater.Process;
using Quaterex.ProjectM.BattleSimulater.SceneDataNs;
using Quaterex.ProjectM.LogicData;
using Quaterex.ProjectM.LogicData.LogicSceneActorNs;

// Runs one PvP auto battle on the shipped data: dotnet run --project examples/BattleExample -- <seed>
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
