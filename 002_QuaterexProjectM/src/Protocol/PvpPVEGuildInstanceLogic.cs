/*
 * Declares the messages used to start a guild-instance fight and to verify its outcome, as
 * protobuf-net contracts keyed by tag number. Both requests carry GuildInstanceId and LevelId at
 * required tags 1 and 2. The verify request adds a required RandomSeed and a required SimCtx
 * sub-message. Each reply opens with a required Result. The verify reply then adds a run of
 * optional int counters that are skipped when zero, two repeated drop lists, and two further
 * optional ints. Every tag used is below 16, so each field key takes a single byte.
 */
using System;
using System.Collections.Generic;

namespace Quaterex.ProjectM.Protocol
{
    /// <summary>
    /// Both fields are required ints, so a start request always encodes at least four bytes, even
    /// for ids of zero.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"PVEGuildInstanceFightStartReq")]
    public class PVEGuildInstanceFightStartReq : global::ProtoBuf.IExtensible
    {
        public PVEGuildInstanceFightStartReq()
        {
        }
        
        private int _GuildInstanceId;
        /// <summary>
        /// Written as a TwosComplement varint. An id from 0 to 127 fits in one byte after the key,
        /// and values up to 16383 take two.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"GuildInstanceId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int GuildInstanceId
        {
            get { return _GuildInstanceId; }
            set { _GuildInstanceId = value; }
        }
        private int _LevelId;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"LevelId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int LevelId
        {
            get { return _LevelId; }
            set { _LevelId = value; }
        }
  
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Only Result is required. The name, title, time and status fields fall back to their declared
    /// defaults when the sender leaves them out.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"PVEGuildInstanceFightStartAck")]
    public class PVEGuildInstanceFightStartAck : global::ProtoBuf.IExtensible
    {
        public PVEGuildInstanceFightStartAck()
        {
        }
        
        private int _Result;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"Result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Result
        {
            get { return _Result; }
            set { _Result = value; }
        }
        /// <summary>
        /// Initialised to the empty string to match its DefaultValue, so an unset status is not
        /// written and reads back unchanged, never null.
        /// </summary>
        private string _FightStatus = string.Empty;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"FightStatus", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string FightStatus
        {
            get { return _FightStatus; }
            set { _FightStatus = value; }
        }

        /// <summary>
        /// Length-prefixed on the wire. A 6-character ASCII name costs 8 bytes: key, length and
        /// text.
        /// </summary>
        private string _ChallengerName = string.Empty;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"ChallengerName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string ChallengerName
        {
            get { return _ChallengerName; }
            set { _ChallengerName = value; }
        }

        private int _ChallengerTitleId;
        /// <summary>
        /// Zero is the default and is skipped. Readers receive 0 whenever the sender omitted the
        /// field.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"ChallengerTitleId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int ChallengerTitleId
        {
            get { return _ChallengerTitleId; }
            set { _ChallengerTitleId = value; }
        }

        private int _ChallengerLeftTime;
        /// <summary>
        /// Signed int varint with no unit shown in code. Zero is omitted, and a negative value
        /// would cost ten bytes after the key.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"ChallengerLeftTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int ChallengerLeftTime
        {
            get { return _ChallengerLeftTime; }
            set { _ChallengerLeftTime = value; }
        }
  
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// All four fields are required, so every verify request carries the instance, the level, the
    /// seed and the simulation context together.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"PVEGuildInstanceFightResultVerifyReq")]
    public class PVEGuildInstanceFightResultVerifyReq : global::ProtoBuf.IExtensible
    {
        public PVEGuildInstanceFightResultVerifyReq()
        {
        }
        
        private int _GuildInstanceId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"GuildInstanceId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int GuildInstanceId
        {
            get { return _GuildInstanceId; }
            set { _GuildInstanceId = value; }
        }
        private int _LevelId;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"LevelId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int LevelId
        {
            get { return _LevelId; }
            set { _LevelId = value; }
        }
        private int _RandomSeed;
        /// <summary>
        /// Required, so a seed of zero is still written. Because the format is TwosComplement, a
        /// negative seed takes ten bytes after its key, while a positive one takes one to five.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"RandomSeed", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int RandomSeed
        {
            get { return _RandomSeed; }
            set { _RandomSeed = value; }
        }
        private ProPveBattleSimCtx _SimCtx;
        /// <summary>
        /// Required sub-message with no initializer, null until assigned. It is written
        /// length-prefixed under tag 4.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name = @"SimCtx", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public ProPveBattleSimCtx SimCtx
        {
            get { return _SimCtx; }
            set { _SimCtx = value; }
        }
  
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Returns a Result plus optional counters at tags 2 to 9 and 12 to 13, each skipped when zero.
    /// Drop items arrive in two separate lists.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"PVEGuildInstanceFightResultVerifyAck")]
    public class PVEGuildInstanceFightResultVerifyAck : global::ProtoBuf.IExtensible
    {
        public PVEGuildInstanceFightResultVerifyAck()
        {
        }
        
        private int _Result;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"Result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Result
        {
            get { return _Result; }
            set { _Result = value; }
        }
        private int _DamageValue;
        /// <summary>
        /// Example: with Result 0 and DamageValue 1500, the payload is five bytes. Result takes two
        /// bytes (key 0x08 and 0x00). DamageValue takes key 0x10 plus 1500 as a two-byte varint,
        /// since it lies below 16384.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"DamageValue", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int DamageValue
        {
            get { return _DamageValue; }
            set { _DamageValue = value; }
        }
        private int _GameMoney;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"GameMoney", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int GameMoney
        {
            get { return _GameMoney; }
            set { _GameMoney = value; }
        }
        private int _LegacyPoint;
        /// <summary>
        /// Like the other optional ints in this class, zero is the default and is not written.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"LegacyPoint", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int LegacyPoint
        {
            get { return _LegacyPoint; }
            set { _LegacyPoint = value; }
        }
        private int _ProcessAdd;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"ProcessAdd", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int ProcessAdd
        {
            get { return _ProcessAdd; }
            set { _ProcessAdd = value; }
        }
        private int _ProcessCurrent;
        /// <summary>
        /// Carried as its own tag next to ProcessAdd at tag 5. The reader takes both values as
        /// sent, with nothing in this class deriving one from the other.
        /// </summary>
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"ProcessCurrent", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int ProcessCurrent
        {
            get { return _ProcessCurrent; }
            set { _ProcessCurrent = value; }
        }
        private int _FirstPassReward;
        /// <summary>
        /// Optional int. Omitted when zero, and read back as zero when absent.
        /// </summary>
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"FirstPassReward", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int FirstPassReward
        {
            get { return _FirstPassReward; }
            set { _FirstPassReward = value; }
        }
        private int _PassReward;
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"PassReward", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int PassReward
        {
            get { return _PassReward; }
            set { _PassReward = value; }
        }
        private int _HighestDamageReward;
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name = @"HighestDamageReward", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int HighestDamageReward
        {
            get { return _HighestDamageReward; }
            set { _HighestDamageReward = value; }
        }

        /// <summary>
        /// ItemDrop and ChooseDropInfo share an element type but use separate tags 10 and 11, so
        /// entries sent in one list never land in the other.
        /// </summary>
        private readonly global::System.Collections.Generic.List<ProDropItemInfo> _ItemDrop = new global::System.Collections.Generic.List<ProDropItemInfo>();
        [global::ProtoBuf.ProtoMember(10, Name = @"ItemDrop", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<ProDropItemInfo> ItemDrop
        {
            get { return _ItemDrop; }
        }

        private readonly global::System.Collections.Generic.List<ProDropItemInfo> _ChooseDropInfo = new global::System.Collections.Generic.List<ProDropItemInfo>();
        /// <summary>
        /// Created with the object and never replaced, so it is never null. Received entries are
        /// appended in arrival order.
        /// </summary>
        [global::ProtoBuf.ProtoMember(11, Name = @"ChooseDropInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<ProDropItemInfo> ChooseDropInfo
        {
            get { return _ChooseDropInfo; }
        }

        private int _GuildInstanceLevelId;
        /// <summary>
        /// Tags 12 and 13 follow the drop lists but still use one-byte keys, since every tag stays
        /// below 16.
        /// </summary>
        [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name = @"GuildInstanceLevelId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int GuildInstanceLevelId
        {
            get { return _GuildInstanceLevelId; }
            set { _GuildInstanceLevelId = value; }
        }
        private int _LevelCurrentRun;
        /// <summary>
        /// Optional signed varint that is skipped when zero.
        /// </summary>
        [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name = @"LevelCurrentRun", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int LevelCurrentRun
        {
            get { return _LevelCurrentRun; }
            set { _LevelCurrentRun = value; }
        }
  
        /// <summary>
        /// Stores any tags this reply does not declare, created lazily by GetExtensionObject only
        /// when createIfMissing is true.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
