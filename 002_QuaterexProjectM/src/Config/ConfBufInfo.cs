/*
 * Holds one buf row as a protobuf-net contract: eight required fields under tags 1 to 8, two of
 * them enums, plus a store for unknown fields. The properties only hold values. Every rule about
 * how BufType changes the reading of Param, PropertiesValue and the other fields lives with the
 * code that consumes the row, not in this class.
 */
using System;
using ProtoBuf;
namespace Quaterex.ProjectM.Config
{
    /// <summary>
    /// Buf row, keyed by PrimaryKey (the buf id). BufType: 0 plain, 1 penetrate shoot (Param more hits,
    /// PropertiesValue the damage share of each further hit), 2 skill ball on kill. A plain buf adds
    /// PropertiesValue to PropertiesId, sets FightFlag (0: none) and deals DamagePerSecond; TimeLength
    /// in ms, 0 lasts the battle.
    /// </summary>
    [Serializable, ProtoContract(Name=@"ConfBufInfo")]
    public class ConfBufInfo : IExtensible
    {
        private int _PrimaryKey;
        [ProtoMember(1, IsRequired = true, Name=@"PrimaryKey", DataFormat = DataFormat.TwosComplement)]
        public int PrimaryKey
        {
            get { return _PrimaryKey; }
            set { _PrimaryKey = value; }
        }
        private int _BufType;
        [ProtoMember(2, IsRequired = true, Name=@"BufType", DataFormat = DataFormat.TwosComplement)]
        public int BufType
        {
            get { return _BufType; }
            set { _BufType = value; }
        }
        /// <summary>
        /// As an int count of milliseconds it reaches at most 2,147,483,647, about 24.8 days; a
        /// five-second buf is 5000. The value is written under tag 3 even when it is 0, because
        /// IsRequired forces it.
        /// </summary>
        private int _TimeLength;
        [ProtoMember(3, IsRequired = true, Name=@"TimeLength", DataFormat = DataFormat.TwosComplement)]
        public int TimeLength
        {
            get { return _TimeLength; }
            set { _TimeLength = value; }
        }
        /// <summary>
        /// The enum goes on the wire as its underlying integer, so renumbering PropertiesId members
        /// changes what existing rows decode to.
        /// </summary>
        private PropertiesId _PropertiesId;
        [ProtoMember(4, IsRequired = true, Name=@"PropertiesId", DataFormat = DataFormat.TwosComplement)]
        public PropertiesId PropertiesId
        {
            get { return _PropertiesId; }
            set { _PropertiesId = value; }
        }
        private int _PropertiesValue;
        [ProtoMember(5, IsRequired = true, Name=@"PropertiesValue", DataFormat = DataFormat.TwosComplement)]
        public int PropertiesValue
        {
            get { return _PropertiesValue; }
            set { _PropertiesValue = value; }
        }
        /// <summary>
        /// FightFlag is likewise an enum sent as an integer. Zero is written too because of
        /// IsRequired, so a row with no flag still carries tag 6.
        /// </summary>
        private FightFlag _FightFlag;
        [ProtoMember(6, IsRequired = true, Name=@"FightFlag", DataFormat = DataFormat.TwosComplement)]
        public FightFlag FightFlag
        {
            get { return _FightFlag; }
            set { _FightFlag = value; }
        }
        private int _DamagePerSecond;
        [ProtoMember(7, IsRequired = true, Name=@"DamagePerSecond", DataFormat = DataFormat.TwosComplement)]
        public int DamagePerSecond
        {
            get { return _DamagePerSecond; }
            set { _DamagePerSecond = value; }
        }
        /// <summary>
        /// A single int whose reading depends on BufType; this class stores it without any range
        /// check.
        /// </summary>
        private int _Param;
        [ProtoMember(8, IsRequired = true, Name=@"Param", DataFormat = DataFormat.TwosComplement)]
        public int Param
        {
            get { return _Param; }
            set { _Param = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
