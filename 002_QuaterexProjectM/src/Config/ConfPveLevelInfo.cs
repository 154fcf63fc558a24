/*
 * Describes a level record as a protobuf-net message of 26 tags: identifiers, display text,
 * monster scaling values, two drop lists with min/max counts, reward amounts, costs and flags.
 * Each scalar member is a plain backing field and property marked IsRequired, so it is always
 * written, even at zero or false. The two drop lists are get-only and allocated up front, so
 * deserialization adds into them and an empty list writes no bytes. Unknown tags survive a round
 * trip through the extension object.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;
namespace Quaterex.ProjectM.Config
{
    [Serializable, ProtoContract(Name=@"ConfPveLevelInfo")]
    public class ConfPveLevelInfo : IExtensible
    {
        /// <summary>
        /// PrimaryKey and LevelId are separate required tags, and the class never copies one into
        /// the other, so each must be assigned on its own.
        /// </summary>
        private int _PrimaryKey;
        [ProtoMember(1, IsRequired = true, Name=@"PrimaryKey", DataFormat = DataFormat.TwosComplement)]
        public int PrimaryKey
        {
            get { return _PrimaryKey; }
            set { _PrimaryKey = value; }
        }
        private int _LevelId;
        [ProtoMember(2, IsRequired = true, Name=@"LevelId", DataFormat = DataFormat.TwosComplement)]
        public int LevelId
        {
            get { return _LevelId; }
            set { _LevelId = value; }
        }
        private int _BattleId;
        [ProtoMember(3, IsRequired = true, Name=@"BattleId", DataFormat = DataFormat.TwosComplement)]
        public int BattleId
        {
            get { return _BattleId; }
            set { _BattleId = value; }
        }
        /// <summary>
        /// Name and Desc are written as length-prefixed UTF-8, so an empty string still costs a tag
        /// byte and a zero length byte.
        /// </summary>
        private string _Name;
        [ProtoMember(4, IsRequired = true, Name=@"Name", DataFormat = DataFormat.Default)]
        public string Name
        {
            get { return _Name; }
            set { _Name = value; }
        }
        private string _Desc;
        [ProtoMember(5, IsRequired = true, Name=@"Desc", DataFormat = DataFormat.Default)]
        public string Desc
        {
            get { return _Desc; }
            set { _Desc = value; }
        }
        /// <summary>
        /// MonsterLevel is unsigned, so the TwosComplement format reduces to a plain varint: 200
        /// encodes as the two bytes 0xC8 0x01.
        /// </summary>
        private uint _MonsterLevel;
        [ProtoMember(6, IsRequired = true, Name=@"MonsterLevel", DataFormat = DataFormat.TwosComplement)]
        public uint MonsterLevel
        {
            get { return _MonsterLevel; }
            set { _MonsterLevel = value; }
        }
        /// <summary>
        /// The four guild multipliers are signed ints with no scaling applied here, so their unit
        /// is set entirely by the code that reads them.
        /// </summary>
        private int _GuildMonsterAtkMul;
        [ProtoMember(7, IsRequired = true, Name=@"GuildMonsterAtkMul", DataFormat = DataFormat.TwosComplement)]
        public int GuildMonsterAtkMul
        {
            get { return _GuildMonsterAtkMul; }
            set { _GuildMonsterAtkMul = value; }
        }
        private int _GuildMonsterHPMul;
        [ProtoMember(8, IsRequired = true, Name=@"GuildMonsterHPMul", DataFormat = DataFormat.TwosComplement)]
        public int GuildMonsterHPMul
        {
            get { return _GuildMonsterHPMul; }
            set { _GuildMonsterHPMul = value; }
        }
        private int _GuildBossAtkMul;
        [ProtoMember(9, IsRequired = true, Name=@"GuildBossAtkMul", DataFormat = DataFormat.TwosComplement)]
        public int GuildBossAtkMul
        {
            get { return _GuildBossAtkMul; }
            set { _GuildBossAtkMul = value; }
        }
        private int _GuildBossHPMul;
        [ProtoMember(10, IsRequired = true, Name=@"GuildBossHPMul", DataFormat = DataFormat.TwosComplement)]
        public int GuildBossHPMul
        {
            get { return _GuildBossHPMul; }
            set { _GuildBossHPMul = value; }
        }
        /// <summary>
        /// Get-only and created at construction, so the reference is never null and cannot be
        /// replaced. protobuf-net appends each tag 11 entry to this list, which means merging into
        /// an instance that already has items keeps the old ones too.
        /// </summary>
        private readonly List<PveLevelInfoItemDropList> _ItemDropList = new List<PveLevelInfoItemDropList>();
        [ProtoMember(11, Name=@"ItemDropList", DataFormat = DataFormat.Default)]
        public List<PveLevelInfoItemDropList> ItemDropList
        {
            get { return _ItemDropList; }
        }
  
        /// <summary>
        /// ItemDropMin and ItemDropMax are stored exactly as given. The class never compares them,
        /// so a min larger than the max passes through unchanged.
        /// </summary>
        private int _ItemDropMin;
        [ProtoMember(12, IsRequired = true, Name=@"ItemDropMin", DataFormat = DataFormat.TwosComplement)]
        public int ItemDropMin
        {
            get { return _ItemDropMin; }
            set { _ItemDropMin = value; }
        }
        private int _ItemDropMax;
        [ProtoMember(13, IsRequired = true, Name=@"ItemDropMax", DataFormat = DataFormat.TwosComplement)]
        public int ItemDropMax
        {
            get { return _ItemDropMax; }
            set { _ItemDropMax = value; }
        }
        /// <summary>
        /// Follows the same get-only, pre-allocated pattern as ItemDropList, under tag 14 and with
        /// its own element type.
        /// </summary>
        private readonly List<PveLevelInfoBossItemDropList> _BossItemDropList = new List<PveLevelInfoBossItemDropList>();
        [ProtoMember(14, Name=@"BossItemDropList", DataFormat = DataFormat.Default)]
        public List<PveLevelInfoBossItemDropList> BossItemDropList
        {
            get { return _BossItemDropList; }
        }
  
        private int _BossItemDropMin;
        [ProtoMember(15, IsRequired = true, Name=@"BossItemDropMin", DataFormat = DataFormat.TwosComplement)]
        public int BossItemDropMin
        {
            get { return _BossItemDropMin; }
            set { _BossItemDropMin = value; }
        }
        private int _BossItemDropMax;
        [ProtoMember(16, IsRequired = true, Name=@"BossItemDropMax", DataFormat = DataFormat.TwosComplement)]
        public int BossItemDropMax
        {
            get { return _BossItemDropMax; }
            set { _BossItemDropMax = value; }
        }
        /// <summary>
        /// Money, Exp, CardExp and LegacyPoint are signed varints, so a negative amount would take
        /// ten bytes each on the wire.
        /// </summary>
        private int _Money;
        [ProtoMember(17, IsRequired = true, Name=@"Money", DataFormat = DataFormat.TwosComplement)]
        public int Money
        {
            get { return _Money; }
            set { _Money = value; }
        }
        private int _Exp;
        [ProtoMember(18, IsRequired = true, Name=@"Exp", DataFormat = DataFormat.TwosComplement)]
        public int Exp
        {
            get { return _Exp; }
            set { _Exp = value; }
        }
        private int _CardExp;
        [ProtoMember(19, IsRequired = true, Name=@"CardExp", DataFormat = DataFormat.TwosComplement)]
        public int CardExp
        {
            get { return _CardExp; }
            set { _CardExp = value; }
        }
        private int _LegacyPoint;
        [ProtoMember(20, IsRequired = true, Name=@"LegacyPoint", DataFormat = DataFormat.TwosComplement)]
        public int LegacyPoint
        {
            get { return _LegacyPoint; }
            set { _LegacyPoint = value; }
        }
        /// <summary>
        /// StrengthMinCost, StrengthCost and MaxChallengeCount are uint and cannot hold negatives.
        /// Assigning a negative int needs an explicit cast and wraps, so unchecked (uint)-1 becomes
        /// 4294967295.
        /// </summary>
        private uint _StrengthMinCost;
        [ProtoMember(21, IsRequired = true, Name=@"StrengthMinCost", DataFormat = DataFormat.TwosComplement)]
        public uint StrengthMinCost
        {
            get { return _StrengthMinCost; }
            set { _StrengthMinCost = value; }
        }
        private uint _StrengthCost;
        [ProtoMember(22, IsRequired = true, Name=@"StrengthCost", DataFormat = DataFormat.TwosComplement)]
        public uint StrengthCost
        {
            get { return _StrengthCost; }
            set { _StrengthCost = value; }
        }
        private uint _MaxChallengeCount;
        [ProtoMember(23, IsRequired = true, Name=@"MaxChallengeCount", DataFormat = DataFormat.TwosComplement)]
        public uint MaxChallengeCount
        {
            get { return _MaxChallengeCount; }
            set { _MaxChallengeCount = value; }
        }
        /// <summary>
        /// A bool is written as a one-byte varint, 0 or 1, and because it is required a false value
        /// is still emitted.
        /// </summary>
        private bool _IsEssence;
        [ProtoMember(24, IsRequired = true, Name=@"IsEssence", DataFormat = DataFormat.Default)]
        public bool IsEssence
        {
            get { return _IsEssence; }
            set { _IsEssence = value; }
        }
        /// <summary>
        /// Picture is a required string like Name, and its content is not checked here.
        /// </summary>
        private string _Picture;
        [ProtoMember(25, IsRequired = true, Name=@"Picture", DataFormat = DataFormat.Default)]
        public string Picture
        {
            get { return _Picture; }
            set { _Picture = value; }
        }
        private bool _IsIgnoreServer;
        [ProtoMember(26, IsRequired = true, Name=@"IsIgnoreServer", DataFormat = DataFormat.Default)]
        public bool IsIgnoreServer
        {
            get { return _IsIgnoreServer; }
            set { _IsIgnoreServer = value; }
        }
        /// <summary>
        /// Keeps any tag outside 1 to 26 that appears in incoming data, so those fields are written
        /// back out unchanged.
        /// </summary>
        private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
