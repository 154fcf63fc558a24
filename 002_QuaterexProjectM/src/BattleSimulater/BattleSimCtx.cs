using System.Collections.Generic;
using Quaterex.ProjectM.Config;
using Quaterex.ProjectM.LogicData;

namespace Quaterex.ProjectM.BattleSimulater
{
    /// <summary>
    /// What a battle was started with and what it ended with; the caller reads the results here.
    /// </summary>
    public class BattleSimCtx
    {
        public ulong InstanceId;
        public int RandomSeed;
        /// <summary>0 or 1 once the battle has ended.</summary>
        public int WinTeam = -1;

        public BattleSimCtx() { }
    }

    public class PveBattleSimCtx : BattleSimCtx
    {
        public int PveBattleId;
        public List<KeyValuePair<ItemType, int>> DropItemList = new List<KeyValuePair<ItemType, int>>();
        /// <summary>Recorded player input, replayed in InputTime order when a battle uses it.</summary>
        public List<PlayerInputCmd> InputCmdList = new List<PlayerInputCmd>();

        public PveBattleSimCtx() { }
    }

    public class PlayerBattleTeamInfo
    {
        public List<CardInfo> CardInfoList = new List<CardInfo>();
        /// <summary>Team-local start grids (x 0 = front column), one per fighting card.</summary>
        public List<Vector2D> ActorInitGridIndex = new List<Vector2D>();
    }
}
