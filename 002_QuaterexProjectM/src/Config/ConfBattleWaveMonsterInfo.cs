/*
 * Holds one monster slot of a wave as a protobuf-net contract of seven required ints under tags 1
 * to 7, plus a store for unknown fields. No member checks or converts its value, so flags such as
 * IsBoss arrive as the raw integer and a reader compares it with 1.
 */
using System;
using ProtoBuf;
namespace Quaterex.ProjectM.Config
{
    /// <summary>
    /// Monster slot of a wave, keyed by PrimaryKey, equal to WaveMonsterInfoId. IsBoss is 1 for a boss.
    /// </summary>
    [Serializable, ProtoContract(Name=@"ConfBattleWaveMonsterInfo")]
    public class ConfBattleWaveMonsterInfo : IExtensible
    {
        private int _PrimaryKey;
        [ProtoMember(1, IsRequired = true, Name=@"PrimaryKey", DataFormat = DataFormat.TwosComplement)]
        public int PrimaryKey
        {
            get { return _PrimaryKey; }
            set { _PrimaryKey = value; }
        }
        private int _WaveMonsterInfoId;
        [ProtoMember(2, IsRequired = true, Name=@"WaveMonsterInfoId", DataFormat = DataFormat.TwosComplement)]
        public int WaveMonsterInfoId
        {
            get { return _WaveMonsterInfoId; }
            set { _WaveMonsterInfoId = value; }
        }
        private int _MonsterId;
        [ProtoMember(3, IsRequired = true, Name=@"MonsterId", DataFormat = DataFormat.TwosComplement)]
        public int MonsterId
        {
            get { return _MonsterId; }
            set { _MonsterId = value; }
        }
        private int _StartLine;
        [ProtoMember(4, IsRequired = true, Name=@"StartLine", DataFormat = DataFormat.TwosComplement)]
        public int StartLine
        {
            get { return _StartLine; }
            set { _StartLine = value; }
        }
        private int _StartDelay;
        [ProtoMember(5, IsRequired = true, Name=@"StartDelay", DataFormat = DataFormat.TwosComplement)]
        public int StartDelay
        {
            get { return _StartDelay; }
            set { _StartDelay = value; }
        }
        /// <summary>
        /// Kept as an int, not a bool, so a table value other than 0 or 1 is stored unchanged. With
        /// IsRequired even 0 is written, so every slot carries the same set of fields on the wire.
        /// </summary>
        private int _IsBoss;
        [ProtoMember(6, IsRequired = true, Name=@"IsBoss", DataFormat = DataFormat.TwosComplement)]
        public int IsBoss
        {
            get { return _IsBoss; }
            set { _IsBoss = value; }
        }
        private int _SpecialAIId;
        [ProtoMember(7, IsRequired = true, Name=@"SpecialAIId", DataFormat = DataFormat.TwosComplement)]
        public int SpecialAIId
        {
            get { return _SpecialAIId; }
            set { _SpecialAIId = value; }
        }
        /// <summary>
        /// Filled lazily through GetExtensionObject. Tags this class does not declare are parked
        /// here on read and written back on save, so a row from a wider table survives a round
        /// trip.
        /// </summary>
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
