using System;
using ProtoBuf;
namespace Quaterex.ProjectM.Config
{
    /// <summary>
    /// Active skill row, keyed by PrimaryKey (the skill id).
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
        private ActiveSkillType _SkillType;
        [ProtoMember(2, IsRequired = true, Name=@"SkillType", DataFormat = DataFormat.TwosComplement)]
        public ActiveSkillType SkillType
        {
            get { return _SkillType; }
            set { _SkillType = value; }
        }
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
        private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
