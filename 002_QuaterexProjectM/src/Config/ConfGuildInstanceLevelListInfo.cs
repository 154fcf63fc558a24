/*
 * Holds the rewards of one guild dungeon level list as a protobuf-net contract: a required int key
 * under tag 1 and a repeated GuildInstanceLevelListInfoReward list under tag 2.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;
namespace Quaterex.ProjectM.Config
{
    /// <summary>
    /// Guild dungeon level list, keyed by PrimaryKey (ConfPveInstanceInfo.GuildInstanceLevelListId).
    /// </summary>
    [Serializable, ProtoContract(Name=@"ConfGuildInstanceLevelListInfo")]
    public class ConfGuildInstanceLevelListInfo : IExtensible
    {
        private int _PrimaryKey;
        [ProtoMember(1, IsRequired = true, Name=@"PrimaryKey", DataFormat = DataFormat.TwosComplement)]
        public int PrimaryKey
        {
            get { return _PrimaryKey; }
            set { _PrimaryKey = value; }
        }
        /// <summary>
        /// Getter-only and readonly, so the row owns one list for its lifetime. Each element goes
        /// out as its own tag 2 entry in list order, and reading into an existing row appends.
        /// </summary>
        private readonly List<GuildInstanceLevelListInfoReward> _Reward = new List<GuildInstanceLevelListInfoReward>();
        [ProtoMember(2, Name=@"Reward", DataFormat = DataFormat.Default)]
        public List<GuildInstanceLevelListInfoReward> Reward
        {
            get { return _Reward; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
