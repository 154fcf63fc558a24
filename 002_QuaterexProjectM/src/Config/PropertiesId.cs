/*
 * Numbers the seventeen fighter properties from 1 to 17; that number is what protobuf-net writes
 * for a PropertiesId field. Several names come as an Add form and a Multi form of one quantity,
 * such as DamageAdd (14) and DamageMulti (15), and each form is its own member.
 */
using ProtoBuf;

namespace Quaterex.ProjectM.Config
{
    /// <summary>
    /// A fighter property. Rows store it by number, so the values must not change.
    /// </summary>
    [ProtoContract(Name=@"PropertiesId")]
    public enum PropertiesId
    {
      /// <summary>
      /// The Name string repeats the member name and does not reach binary data, so renaming a
      /// member leaves stored rows readable.
      /// </summary>
      [ProtoEnum(Name=@"PropertiesId_HP", Value=1)]
      PropertiesId_HP = 1,

      [ProtoEnum(Name=@"PropertiesId_Attack", Value=2)]
      PropertiesId_Attack = 2,

      [ProtoEnum(Name=@"PropertiesId_Defend", Value=3)]
      PropertiesId_Defend = 3,

      [ProtoEnum(Name=@"PropertiesId_CriticalRate", Value=4)]
      PropertiesId_CriticalRate = 4,

      [ProtoEnum(Name=@"PropertiesId_DodgeAdd", Value=5)]
      PropertiesId_DodgeAdd = 5,

      [ProtoEnum(Name=@"PropertiesId_AttackSpeedMulti", Value=6)]
      PropertiesId_AttackSpeedMulti = 6,

      [ProtoEnum(Name=@"PropertiesId_MoveSpeedMultiInit", Value=7)]
      PropertiesId_MoveSpeedMultiInit = 7,

      [ProtoEnum(Name=@"PropertiesId_MoveAnimationSpeedMultiInit", Value=8)]
      PropertiesId_MoveAnimationSpeedMultiInit = 8,

      [ProtoEnum(Name=@"PropertiesId_RangeDamageRecvMulti", Value=9)]
      PropertiesId_RangeDamageRecvMulti = 9,

      [ProtoEnum(Name=@"PropertiesId_DamageRecvMuiti", Value=10)]
      PropertiesId_DamageRecvMuiti = 10,

      /// <summary>
      /// Members 11 and 16 are the OnActiveSkill forms of 10 and 15, and each has its own number.
      /// </summary>
      [ProtoEnum(Name=@"PropertiesId_DamageRecvMultiOnActiveSkill", Value=11)]
      PropertiesId_DamageRecvMultiOnActiveSkill = 11,

      [ProtoEnum(Name=@"PropertiesId_DamageRecvAdd", Value=12)]
      PropertiesId_DamageRecvAdd = 12,

      [ProtoEnum(Name=@"PropertiesId_HitAdd", Value=13)]
      PropertiesId_HitAdd = 13,

      [ProtoEnum(Name=@"PropertiesId_DamageAdd", Value=14)]
      PropertiesId_DamageAdd = 14,

      [ProtoEnum(Name=@"PropertiesId_DamageMulti", Value=15)]
      PropertiesId_DamageMulti = 15,

      [ProtoEnum(Name=@"PropertiesId_DamageMultiOnActiveSkill", Value=16)]
      PropertiesId_DamageMultiOnActiveSkill = 16,

      /// <summary>
      /// A new property takes 18, the next free number, after this last member.
      /// </summary>
      [ProtoEnum(Name=@"PropertiesId_CriticalDamageMulti", Value=17)]
      PropertiesId_CriticalDamageMulti = 17
    }
}
