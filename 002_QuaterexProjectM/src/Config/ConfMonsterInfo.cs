/*
 * Describes one monster type as a protobuf-net contract: id and display name, profession, links to
 * avatar, AI, growth template and skills, then starting level and base stats. All twenty members
 * are required scalars except PassiveSkillIds, a repeated int list under tag 10, so every row
 * carries every scalar field on the wire. The class only holds values, and nothing here checks
 * that a linked id exists.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;
namespace Quaterex.ProjectM.Config
{
    /// <summary>
    /// Monster row, keyed by PrimaryKey (the monster id).
    /// </summary>
    [Serializable, ProtoContract(Name=@"ConfMonsterInfo")]
    public class ConfMonsterInfo : IExtensible
    {
        private int _PrimaryKey;
        [ProtoMember(1, IsRequired = true, Name=@"PrimaryKey", DataFormat = DataFormat.TwosComplement)]
        public int PrimaryKey
        {
            get { return _PrimaryKey; }
            set { _PrimaryKey = value; }
        }
        private string _MonsterName;
        [ProtoMember(2, IsRequired = true, Name=@"MonsterName", DataFormat = DataFormat.Default)]
        public string MonsterName
        {
            get { return _MonsterName; }
            set { _MonsterName = value; }
        }
        /// <summary>
        /// ProfessionType is the same enum type that keys ConfCardProfessionInfo, sent as its
        /// integer under tag 3.
        /// </summary>
        private ProfessionType _ProfessionType;
        [ProtoMember(3, IsRequired = true, Name=@"ProfessionType", DataFormat = DataFormat.TwosComplement)]
        public ProfessionType ProfessionType
        {
            get { return _ProfessionType; }
            set { _ProfessionType = value; }
        }
        /// <summary>
        /// AvatarInfoId and the link ids after it are plain ints with no check, so a zero or
        /// unknown id is stored exactly as given.
        /// </summary>
        private int _AvatarInfoId;
        [ProtoMember(4, IsRequired = true, Name=@"AvatarInfoId", DataFormat = DataFormat.TwosComplement)]
        public int AvatarInfoId
        {
            get { return _AvatarInfoId; }
            set { _AvatarInfoId = value; }
        }
        private int _DefaultAIId;
        [ProtoMember(5, IsRequired = true, Name=@"DefaultAIId", DataFormat = DataFormat.TwosComplement)]
        public int DefaultAIId
        {
            get { return _DefaultAIId; }
            set { _DefaultAIId = value; }
        }
        private int _PropertiesGrowsTemplateId;
        [ProtoMember(6, IsRequired = true, Name=@"PropertiesGrowsTemplateId", DataFormat = DataFormat.TwosComplement)]
        public int PropertiesGrowsTemplateId
        {
            get { return _PropertiesGrowsTemplateId; }
            set { _PropertiesGrowsTemplateId = value; }
        }
        private int _NormalActiveSkillId;
        [ProtoMember(7, IsRequired = true, Name=@"NormalActiveSkillId", DataFormat = DataFormat.TwosComplement)]
        public int NormalActiveSkillId
        {
            get { return _NormalActiveSkillId; }
            set { _NormalActiveSkillId = value; }
        }
        /// <summary>
        /// A separate skill slot beside NormalActiveSkillId; which of the two a monster uses is not
        /// decided in this class.
        /// </summary>
        private int _MeleeActiveSkillId4Shooter;
        [ProtoMember(8, IsRequired = true, Name=@"MeleeActiveSkillId4Shooter", DataFormat = DataFormat.TwosComplement)]
        public int MeleeActiveSkillId4Shooter
        {
            get { return _MeleeActiveSkillId4Shooter; }
            set { _MeleeActiveSkillId4Shooter = value; }
        }
        private int _ActiveSkillId;
        [ProtoMember(9, IsRequired = true, Name=@"ActiveSkillId", DataFormat = DataFormat.TwosComplement)]
        public int ActiveSkillId
        {
            get { return _ActiveSkillId; }
            set { _ActiveSkillId = value; }
        }
        /// <summary>
        /// Written unpacked under tag 10 with one key byte per entry, so skills 7, 8 and 9 take six
        /// bytes. An empty list writes nothing and reads back empty, and a second read into the
        /// same row appends.
        /// </summary>
        private readonly List<int> _PassiveSkillIds = new List<int>();
        [ProtoMember(10, Name=@"PassiveSkillIds", DataFormat = DataFormat.TwosComplement)]
        public List<int> PassiveSkillIds
        {
            get { return _PassiveSkillIds; }
        }
        /// <summary>
        /// The Init fields hold starting values. With IsRequired each is written even at 0, so a
        /// monster with InitLevel 0 still sends tag 11.
        /// </summary>
        private int _InitLevel;
        [ProtoMember(11, IsRequired = true, Name=@"InitLevel", DataFormat = DataFormat.TwosComplement)]
        public int InitLevel
        {
            get { return _InitLevel; }
            set { _InitLevel = value; }
        }
        private int _InitPropertiesHP;
        [ProtoMember(12, IsRequired = true, Name=@"InitPropertiesHP", DataFormat = DataFormat.TwosComplement)]
        public int InitPropertiesHP
        {
            get { return _InitPropertiesHP; }
            set { _InitPropertiesHP = value; }
        }
        private int _InitPropertiesAttack;
        [ProtoMember(13, IsRequired = true, Name=@"InitPropertiesAttack", DataFormat = DataFormat.TwosComplement)]
        public int InitPropertiesAttack
        {
            get { return _InitPropertiesAttack; }
            set { _InitPropertiesAttack = value; }
        }
        private int _InitPropertiesDefend;
        [ProtoMember(14, IsRequired = true, Name=@"InitPropertiesDefend", DataFormat = DataFormat.TwosComplement)]
        public int InitPropertiesDefend
        {
            get { return _InitPropertiesDefend; }
            set { _InitPropertiesDefend = value; }
        }
        /// <summary>
        /// Shares its name with the rate in ConfCardProfessionInfo, but this one belongs to a
        /// single monster rather than a profession, and nothing here combines the two.
        /// </summary>
        private int _InitPropertiesCriticalRate;
        [ProtoMember(15, IsRequired = true, Name=@"InitPropertiesCriticalRate", DataFormat = DataFormat.TwosComplement)]
        public int InitPropertiesCriticalRate
        {
            get { return _InitPropertiesCriticalRate; }
            set { _InitPropertiesCriticalRate = value; }
        }
        /// <summary>
        /// Tags 16 to 20 need a two-byte key, because a key is the tag shifted left by three bits:
        /// tag 16 gives 128, past the one-byte limit of 127.
        /// </summary>
        private int _InitPropertiesMoveSpeedMulti;
        [ProtoMember(16, IsRequired = true, Name=@"InitPropertiesMoveSpeedMulti", DataFormat = DataFormat.TwosComplement)]
        public int InitPropertiesMoveSpeedMulti
        {
            get { return _InitPropertiesMoveSpeedMulti; }
            set { _InitPropertiesMoveSpeedMulti = value; }
        }
        /// <summary>
        /// Named without the Multi suffix that the neighbouring speed field and the profession
        /// table use; the class applies no scale to either value.
        /// </summary>
        private int _InitPropertiesMoveAnimationSpeed;
        [ProtoMember(17, IsRequired = true, Name=@"InitPropertiesMoveAnimationSpeed", DataFormat = DataFormat.TwosComplement)]
        public int InitPropertiesMoveAnimationSpeed
        {
            get { return _InitPropertiesMoveAnimationSpeed; }
            set { _InitPropertiesMoveAnimationSpeed = value; }
        }
        /// <summary>
        /// An int with no range check in this class; a negative value is stored and encoded in ten
        /// bytes under tag 18.
        /// </summary>
        private int _InitPropertiesRangeDamageReduce;
        [ProtoMember(18, IsRequired = true, Name=@"InitPropertiesRangeDamageReduce", DataFormat = DataFormat.TwosComplement)]
        public int InitPropertiesRangeDamageReduce
        {
            get { return _InitPropertiesRangeDamageReduce; }
            set { _InitPropertiesRangeDamageReduce = value; }
        }
        private int _InitAttackSpeedMulti;
        [ProtoMember(19, IsRequired = true, Name=@"InitAttackSpeedMulti", DataFormat = DataFormat.TwosComplement)]
        public int InitAttackSpeedMulti
        {
            get { return _InitAttackSpeedMulti; }
            set { _InitAttackSpeedMulti = value; }
        }
        private int _InitHealSpeedMulti;
        [ProtoMember(20, IsRequired = true, Name=@"InitHealSpeedMulti", DataFormat = DataFormat.TwosComplement)]
        public int InitHealSpeedMulti
        {
            get { return _InitHealSpeedMulti; }
            set { _InitHealSpeedMulti = value; }
        }
        /// <summary>
        /// Keeps unknown tags from a newer table layout, so saving a loaded row does not drop them.
        /// </summary>
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
