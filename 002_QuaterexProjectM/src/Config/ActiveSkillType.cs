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
      ActiveSkillType_Heal = 1
    }
}
