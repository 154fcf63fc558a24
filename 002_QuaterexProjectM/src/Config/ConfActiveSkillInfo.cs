/*
 * Describes one active skill row for protobuf-net, with all fourteen fields required and ints
 * written as two's-complement varints. ActiveSkill reads SkillType, ProcessType, Cost,
 * HitCountMax, ChargeDistance, FlyObjectId, EffectName, IsActiveSkill and BufId when it casts and
 * hits. SkillTargetCtx reads Range, TargetCount and ProcessType to choose the targets. The
 * IExtensible object keeps fields this class does not know across a read and a write.
 */
using System;
using ProtoBuf;
namespace Quaterex.ProjectM.Config
{
    /// <summary>
    /// Active skill row, keyed by PrimaryKey (the skill id). Cost is in skill balls; SkillPower (PvE) and
    /// PVPSkillPower scale the attack in ten-thousandths. ProcessType picks the process that plays it:
    /// CastMagic, CastingEffect (EffectName), Charge (ChargeDistance) or FlyObject (FlyObjectId).
    /// Range and TargetCount choose the targets; HitCountMax caps charge and fly-object hits; BufId
    /// (0: none) is attached to each target hit.
    /// </summary>
    [Serializable, ProtoContract(Name=@"ConfActiveSkillInfo")]
    public class ConfActiveSkillInfo : IExtensible
    {
        private int _PrimaryKey;
        [ProtoMember(1, IsRequired = true, Name=@"PrimaryKey", DataFormat = DataFormat.TwosComplement)]
        public int PrimaryKey
        {
            get { return _PrimaryKey; }
            set { _PrimaryKey = value; }
        }
        /// <summary>
        /// A Heal type makes the skill look for hurt friends, ignore hit and critical rolls and
        /// never attach BufId.
        /// </summary>
        private ActiveSkillType _SkillType;
        [ProtoMember(2, IsRequired = true, Name=@"SkillType", DataFormat = DataFormat.TwosComplement)]
        public ActiveSkillType SkillType
        {
            get { return _SkillType; }
            set { _SkillType = value; }
        }
        /// <summary>
        /// Passed to the damage formula of plain processes together with the critical roll.
        /// </summary>
        private bool _IsActiveSkill;
        [ProtoMember(3, IsRequired = true, Name=@"IsActiveSkill", DataFormat = DataFormat.Default)]
        public bool IsActiveSkill
        {
            get { return _IsActiveSkill; }
            set { _IsActiveSkill = value; }
        }
        private int _PVPSkillPower;
        [ProtoMember(4, IsRequired = true, Name=@"PVPSkillPower", DataFormat = DataFormat.TwosComplement)]
        public int PVPSkillPower
        {
            get { return _PVPSkillPower; }
            set { _PVPSkillPower = value; }
        }
        /// <summary>
        /// ActiveSkill.Cost returns this value unchanged.
        /// </summary>
        private int _Cost;
        [ProtoMember(5, IsRequired = true, Name=@"Cost", DataFormat = DataFormat.TwosComplement)]
        public int Cost
        {
            get { return _Cost; }
            set { _Cost = value; }
        }
        private int _SkillPower;
        [ProtoMember(6, IsRequired = true, Name=@"SkillPower", DataFormat = DataFormat.TwosComplement)]
        public int SkillPower
        {
            get { return _SkillPower; }
            set { _SkillPower = value; }
        }
        private FightProcessType _ProcessType;
        [ProtoMember(7, IsRequired = true, Name=@"ProcessType", DataFormat = DataFormat.TwosComplement)]
        public FightProcessType ProcessType
        {
            get { return _ProcessType; }
            set { _ProcessType = value; }
        }
        /// <summary>
        /// Read only when ProcessType is CastingEffect.
        /// </summary>
        private string _EffectName;
        [ProtoMember(8, IsRequired = true, Name=@"EffectName", DataFormat = DataFormat.Default)]
        public string EffectName
        {
            get { return _EffectName; }
            set { _EffectName = value; }
        }
        /// <summary>
        /// Compared with the distance to the target's edge, not to its centre.
        /// </summary>
        private int _Range;
        [ProtoMember(9, IsRequired = true, Name=@"Range", DataFormat = DataFormat.TwosComplement)]
        public int Range
        {
            get { return _Range; }
            set { _Range = value; }
        }
        /// <summary>
        /// A value of 0 or below still picks one target.
        /// </summary>
        private int _TargetCount;
        [ProtoMember(10, IsRequired = true, Name=@"TargetCount", DataFormat = DataFormat.TwosComplement)]
        public int TargetCount
        {
            get { return _TargetCount; }
            set { _TargetCount = value; }
        }
        private int _FlyObjectId;
        [ProtoMember(11, IsRequired = true, Name=@"FlyObjectId", DataFormat = DataFormat.TwosComplement)]
        public int FlyObjectId
        {
            get { return _FlyObjectId; }
            set { _FlyObjectId = value; }
        }
        /// <summary>
        /// For fly objects the penetrate buff's ExtraHitCount is added to this value.
        /// </summary>
        private int _HitCountMax;
        [ProtoMember(12, IsRequired = true, Name=@"HitCountMax", DataFormat = DataFormat.TwosComplement)]
        public int HitCountMax
        {
            get { return _HitCountMax; }
            set { _HitCountMax = value; }
        }
        /// <summary>
        /// Passed to the charge process along with HitCountMax and the owner's collision radius.
        /// </summary>
        private int _ChargeDistance;
        [ProtoMember(13, IsRequired = true, Name=@"ChargeDistance", DataFormat = DataFormat.TwosComplement)]
        public int ChargeDistance
        {
            get { return _ChargeDistance; }
            set { _ChargeDistance = value; }
        }
        /// <summary>
        /// Attached after damage only to a target that is still alive.
        /// </summary>
        private int _BufId;
        [ProtoMember(14, IsRequired = true, Name=@"BufId", DataFormat = DataFormat.TwosComplement)]
        public int BufId
        {
            get { return _BufId; }
            set { _BufId = value; }
        }
        private IExtension extensionObject;
        /// <summary>
        /// Extensible creates the extension object on first use only when createIfMissing is true.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
