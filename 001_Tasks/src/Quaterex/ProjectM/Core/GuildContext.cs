using System.Collections.Generic;
using Quaterex.ProjectM.Config;
using Quaterex.ProjectM.Protocol;

namespace Quaterex.ProjectM.Core
{
    /// <summary>
    /// The player's guild as the server last reported it: the guild's details, the player's title in
    /// it and the guild's record of each guild dungeon.
    /// </summary>
    public class GuildContext
    {
        public GuildTitle guildTitle;
        public ProGuildDetailInfo proGuildDetailInfo;
        public List<ProGuildInstanceInfo> guildInstanceInfoList = new List<ProGuildInstanceInfo>();
    }
}
