/*
 * Numbers the configurable constants. Each member's value is the ID that
 * ConfigDataLoader.GetConfigableConst uses to find a ConfConfigableConst row, and it is also the
 * number protobuf-net writes for a field of this type. Values run from 1 to 29 with no gaps and
 * none repeated. Asking for a member that no loaded row carries gives null rather than an error,
 * so every member the code uses needs a row in the data.
 */
using ProtoBuf;

namespace Quaterex.ProjectM.Config
{
    /// <summary>
    /// Id of a configurable constant (ConfConfigableConst).
    /// </summary>
    [ProtoContract(Name=@"ConfigableConstId")]
    public enum ConfigableConstId
    {
      /// <summary>
      /// Only Value is written in binary protobuf, so renaming a member keeps old binary data
      /// readable, while changing a Value does not.
      /// </summary>
      [ProtoEnum(Name=@"ConfigableConstId_ActiveSkillHealTrigerCondSingleHP", Value=1)]
      ConfigableConstId_ActiveSkillHealTrigerCondSingleHP = 1,

      [ProtoEnum(Name=@"ConfigableConstId_ActiveSkillHealTrigerCondTotalHP", Value=2)]
      ConfigableConstId_ActiveSkillHealTrigerCondTotalHP = 2,

      [ProtoEnum(Name=@"ConfigableConstId_AttachBufIdEnterFromBoardOnPvpBattle", Value=3)]
      ConfigableConstId_AttachBufIdEnterFromBoardOnPvpBattle = 3,

      /// <summary>
      /// Values 4 to 7 form one block of PvP names and 26 to 28 a block of PvE names. A new member
      /// takes the next free number, 30, rather than slotting into a block, because a renumbered
      /// value would point old data at a different constant.
      /// </summary>
      [ProtoEnum(Name=@"ConfigableConstId_CardFightActorPvpAIAttacker", Value=4)]
      ConfigableConstId_CardFightActorPvpAIAttacker = 4,

      [ProtoEnum(Name=@"ConfigableConstId_CardFightActorPvpAIDefender", Value=5)]
      ConfigableConstId_CardFightActorPvpAIDefender = 5,

      [ProtoEnum(Name=@"ConfigableConstId_CardFightActorPvpAIHealer", Value=6)]
      ConfigableConstId_CardFightActorPvpAIHealer = 6,

      [ProtoEnum(Name=@"ConfigableConstId_CardFightActorPvpAIShooter", Value=7)]
      ConfigableConstId_CardFightActorPvpAIShooter = 7,

      [ProtoEnum(Name=@"ConfigableConstId_ChargeSpeed", Value=8)]
      ConfigableConstId_ChargeSpeed = 8,

      [ProtoEnum(Name=@"ConfigableConstId_ChargeXMax", Value=9)]
      ConfigableConstId_ChargeXMax = 9,

      [ProtoEnum(Name=@"ConfigableConstId_GuildInstanceFightTime", Value=10)]
      ConfigableConstId_GuildInstanceFightTime = 10,

      [ProtoEnum(Name=@"ConfigableConstId_InitCriticalDamageMulti", Value=11)]
      ConfigableConstId_InitCriticalDamageMulti = 11,

      [ProtoEnum(Name=@"ConfigableConstId_InitNormalAttackCD", Value=12)]
      ConfigableConstId_InitNormalAttackCD = 12,

      [ProtoEnum(Name=@"ConfigableConstId_InitNormalHealCD", Value=13)]
      ConfigableConstId_InitNormalHealCD = 13,

      [ProtoEnum(Name=@"ConfigableConstId_MonsterPreEntryBattleTimespan", Value=14)]
      ConfigableConstId_MonsterPreEntryBattleTimespan = 14,

      [ProtoEnum(Name=@"ConfigableConstId_PVPNormalMeleeAttackRangeMulti", Value=15)]
      ConfigableConstId_PVPNormalMeleeAttackRangeMulti = 15,

      [ProtoEnum(Name=@"ConfigableConstId_PvpBattleTimeMax", Value=16)]
      ConfigableConstId_PvpBattleTimeMax = 16,

      [ProtoEnum(Name=@"ConfigableConstId_PvpShooterChangeLineCD", Value=17)]
      ConfigableConstId_PvpShooterChangeLineCD = 17,

      [ProtoEnum(Name=@"ConfigableConstId_PvpSkillCD", Value=18)]
      ConfigableConstId_PvpSkillCD = 18,

      [ProtoEnum(Name=@"ConfigableConstId_PvpSkillTickTimeEnd", Value=19)]
      ConfigableConstId_PvpSkillTickTimeEnd = 19,

      [ProtoEnum(Name=@"ConfigableConstId_PvpSkillTickTimeStart", Value=20)]
      ConfigableConstId_PvpSkillTickTimeStart = 20,

      /// <summary>
      /// Members 21 to 25 share the RandomBall prefix, and 24 and 25 are a Max and Min pair. Each
      /// is its own row, read through its own lookup.
      /// </summary>
      [ProtoEnum(Name=@"ConfigableConstId_RandomBallChangeColorInterval", Value=21)]
      ConfigableConstId_RandomBallChangeColorInterval = 21,

      [ProtoEnum(Name=@"ConfigableConstId_RandomBallDurationTimeLength", Value=22)]
      ConfigableConstId_RandomBallDurationTimeLength = 22,

      [ProtoEnum(Name=@"ConfigableConstId_RandomBallTimeLengthBeforeActivation", Value=23)]
      ConfigableConstId_RandomBallTimeLengthBeforeActivation = 23,

      [ProtoEnum(Name=@"ConfigableConstId_RandomBallTimespanMax", Value=24)]
      ConfigableConstId_RandomBallTimespanMax = 24,

      [ProtoEnum(Name=@"ConfigableConstId_RandomBallTimespanMin", Value=25)]
      ConfigableConstId_RandomBallTimespanMin = 25,

      [ProtoEnum(Name=@"ConfigableConstId_CardFightActorPveAIDefault", Value=26)]
      ConfigableConstId_CardFightActorPveAIDefault = 26,

      [ProtoEnum(Name=@"ConfigableConstId_CardFightActorPveAIShooter", Value=27)]
      ConfigableConstId_CardFightActorPveAIShooter = 27,

      [ProtoEnum(Name=@"ConfigableConstId_CardFightActorPveAIHealer", Value=28)]
      ConfigableConstId_CardFightActorPveAIHealer = 28,

      [ProtoEnum(Name=@"ConfigableConstId_MonsterActiveSkillCD", Value=29)]
      ConfigableConstId_MonsterActiveSkillCD = 29
    }
}
