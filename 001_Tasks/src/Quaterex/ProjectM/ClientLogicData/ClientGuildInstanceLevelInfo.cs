using Quaterex.ProjectM.Config;
using Quaterex.ProjectM.Protocol;

namespace Quaterex.ProjectM.ClientLogicData
{
    /// <summary>
    /// One level of a guild dungeon: its config row, whether it is still locked, and the guild's
    /// record of the dungeon it belongs to.
    /// </summary>
    public class ClientGuildInstanceLevelInfo
    {
        public ConfPveLevelInfo mConfPveLevelInfo;
        public bool isLock;
        public ProGuildInstanceInfo ownerProGuildInstanceInfo;
    }
}
