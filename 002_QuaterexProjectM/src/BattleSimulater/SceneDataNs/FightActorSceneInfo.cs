/*
 * Makes a snapshot of each fighter's team, name, profession, position, HP and FSM state for a
 * view, without keeping a reference to the live actor. CaptureField collects the snapshots of the
 * fighters on the field and ToString prints one as a line.
 */
using System.Collections.Generic;
using Quaterex.ProjectM.Config;
using Quaterex.ProjectM.BattleSimulater.FightActorNs;

namespace Quaterex.ProjectM.BattleSimulater.SceneDataNs
{
    /// <summary>What a view shows of a fighter at one moment.</summary>
    public class FightActorSceneInfo
    {
        public int TeamId;
        public string Name;
        public ProfessionType ProfessionType;
        public Vector2D Location;
        public int CurrHP;
        public int MaxHP;
        public FightActor.StateId State;

        public static FightActorSceneInfo Capture(FightActor actor)
        {
            // The values are copied at the moment of the call, so later changes to the actor do
            // not show in the snapshot.
            return new FightActorSceneInfo
            {
                TeamId = actor.TeamId, Name = actor.Name, ProfessionType = actor.ProfessionType,
                Location = actor.CurrLocation, CurrHP = actor.CurrHP, MaxHP = actor.MaxHP, State = actor.GetCurrentStateId(),
            };
        }

        /// <summary>The fighters on the field of both teams, team 0 first.</summary>
        public static List<FightActorSceneInfo> CaptureField(BattleBase battle)
        {
            var list = new List<FightActorSceneInfo>();
            // Only teams 0 and 1 are read, in that order, so every team 0 entry comes before any
            // team 1 entry.
            for (int team = 0; team < 2; team++)
            {
                battle.GetTeamActorList(team).ForEach(actor => list.Add(Capture(actor)));
            }
            return list;
        }

        public override string ToString()
        {
            return string.Format("{0} {1} team {2} HP {3}/{4} at {5} {6}", Name, ProfessionType, TeamId, CurrHP, MaxHP, Location, State);
        }
    }
}
