/*
 * State of one guild dungeon as a protobuf-net message: its id, status, overall progress and
 * challenges left, plus per-level progress in LevelInfo and the rewards in PassRewardList. The
 * four scalar fields are required and always written. The two lists are repeated fields, with one
 * wire entry per item.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;

namespace Quaterex.ProjectM.Protocol
{
    /// <summary>
    /// Status holds a GuildInstanceStatus value. ProgressPercent runs 0 to 10000.
    /// </summary>
    [Serializable, ProtoContract(Name="ProGuildInstanceInfo")]
    public class ProGuildInstanceInfo : IExtensible
    {
        private int _InstanceId;
        [ProtoMember(1, IsRequired=true, Name="InstanceId", DataFormat=DataFormat.TwosComplement)]
        public int InstanceId
        {
            get { return _InstanceId; }
            set { _InstanceId = value; }
        }
        private int _Status;
        [ProtoMember(2, IsRequired=true, Name="Status", DataFormat=DataFormat.TwosComplement)]
        public int Status
        {
            get { return _Status; }
            set { _Status = value; }
        }
        /// <summary>
        /// Example: 7350 means 73.5 percent done. This is the same 0 to 10000 scale that
        /// GuildInstanceLevelListInfoReward uses for Percent.
        /// </summary>
        private int _ProgressPercent;
        [ProtoMember(3, IsRequired=true, Name="ProgressPercent", DataFormat=DataFormat.TwosComplement)]
        public int ProgressPercent
        {
            get { return _ProgressPercent; }
            set { _ProgressPercent = value; }
        }
        private int _ChallengeCountLeft;
        [ProtoMember(4, IsRequired=true, Name="ChallengeCountLeft", DataFormat=DataFormat.TwosComplement)]
        public int ChallengeCountLeft
        {
            get { return _ChallengeCountLeft; }
            set { _ChallengeCountLeft = value; }
        }
        /// <summary>
        /// Both lists are created with the object and have no setter, so they are never null and
        /// protobuf-net adds to them through the getter.
        /// </summary>
        private readonly List<ProGuildInstanceLevelInfo> _LevelInfo = new List<ProGuildInstanceLevelInfo>();
        [ProtoMember(5, Name="LevelInfo", DataFormat=DataFormat.Default)]
        public List<ProGuildInstanceLevelInfo> LevelInfo
        {
            get { return _LevelInfo; }
        }
        private readonly List<ProDropItemInfo> _PassRewardList = new List<ProDropItemInfo>();
        [ProtoMember(6, Name="PassRewardList", DataFormat=DataFormat.Default)]
        public List<ProDropItemInfo> PassRewardList
        {
            get { return _PassRewardList; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
