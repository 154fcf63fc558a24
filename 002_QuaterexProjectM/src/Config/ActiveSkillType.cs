using ProtoBuf;

namespace Quaterex.ProjectM.Config
{
    /// <summary>
    /// Kind of an active skill (ConfActiveSkillInfo.SkillType).
    /// </summary>
    [ProtoContract(Name=@"ActiveSkillType")]
    public enum ActiveSkillType
    {
      [ProtoEnum(Name=@"ActiveSkillType_Heal", Value=1)]
      ActiveSkillType_Heal = 1,

      [ProtoEnum(Name=@"ActiveSkillType_Attack", Value=2)]
      ActiveSkillType_Attack = 2
    }
}
