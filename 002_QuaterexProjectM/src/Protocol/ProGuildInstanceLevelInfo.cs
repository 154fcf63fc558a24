/*
 * Progress of one level inside a guild dungeon, sent as three required varint fields: the level
 * id, its progress and CurrentRun.
 */
using ProtoBuf;
using System;

namespace Quaterex.ProjectM.Protocol
{
    /// <summary>
    /// ProgressPercent runs 0 to 10000.
    /// </summary>
    [Serializable, ProtoContract(Name="ProGuildInstanceLevelInfo")]
    public class ProGuildInstanceLevelInfo : IExtensible
    {
        private int _LevelId;
        [ProtoMember(1, IsRequired=true, Name="LevelId", DataFormat=DataFormat.TwosComplement)]
        public int LevelId
        {
            get { return _LevelId; }
            set { _LevelId = value; }
        }
        /// <summary>
        /// Example: 500 means 5 percent, and 10000 means the full 100 percent.
        /// </summary>
        private int _ProgressPercent;
        [ProtoMember(2, IsRequired=true, Name="ProgressPercent", DataFormat=DataFormat.TwosComplement)]
        public int ProgressPercent
        {
            get { return _ProgressPercent; }
            set { _ProgressPercent = value; }
        }
        private int _CurrentRun;
        [ProtoMember(3, IsRequired=true, Name="CurrentRun", DataFormat=DataFormat.TwosComplement)]
        public int CurrentRun
        {
            get { return _CurrentRun; }
            set { _CurrentRun = value; }
        }
        /// <summary>
        /// Fields read with numbers this class does not declare are kept here, so writing the
        /// object again sends them on.
        /// </summary>
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
