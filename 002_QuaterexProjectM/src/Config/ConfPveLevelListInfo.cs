/*
 * Groups levels under one protobuf-net record: a required ID, a Difficulty enum written as its
 * integer value, an ordered list of ints and a list of reward entries. Both lists are get-only and
 * allocated up front, so reading appends into them.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;
namespace Quaterex.ProjectM.Config
{
    [Serializable, ProtoContract(Name=@"ConfPveLevelListInfo")]
    public class ConfPveLevelListInfo : IExtensible
    {
        private int _PrimaryKey;
        [ProtoMember(1, IsRequired = true, Name=@"PrimaryKey", DataFormat = DataFormat.TwosComplement)]
        public int PrimaryKey
        {
            get { return _PrimaryKey; }
            set { _PrimaryKey = value; }
        }
        private int _ID;
        [ProtoMember(2, IsRequired = true, Name=@"ID", DataFormat = DataFormat.TwosComplement)]
        public int ID
        {
            get { return _ID; }
            set { _ID = value; }
        }
        /// <summary>
        /// The enum goes on the wire as its underlying integer, encoded as a varint.
        /// </summary>
        private InstanceDifficultType _Difficulty;
        [ProtoMember(3, IsRequired = true, Name=@"Difficulty", DataFormat = DataFormat.TwosComplement)]
        public InstanceDifficultType Difficulty
        {
            get { return _Difficulty; }
            set { _Difficulty = value; }
        }
        /// <summary>
        /// Repeated int at tag 4 without packing, so each element carries its own tag. Element
        /// order is kept exactly as written, and an empty list writes nothing.
        /// </summary>
        private readonly List<int> _SortLevelList = new List<int>();
        [ProtoMember(4, Name=@"SortLevelList", DataFormat = DataFormat.TwosComplement)]
        public List<int> SortLevelList
        {
            get { return _SortLevelList; }
        }
  
        private readonly List<PveLevelListInfoReward> _Reward = new List<PveLevelListInfoReward>();
        [ProtoMember(5, Name=@"Reward", DataFormat = DataFormat.Default)]
        public List<PveLevelListInfoReward> Reward
        {
            get { return _Reward; }
        }
  
        private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
