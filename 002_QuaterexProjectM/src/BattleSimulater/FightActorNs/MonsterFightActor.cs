/*
 * Builds a monster fighter from monster config and gives the FightActor base its skill ids, stats,
 * cooldowns, name and collision sizes. The constructor resolves the avatar and growth entries once
 * and creates the AI, so later queries only read stored config. HP, attack and defense grow
 * linearly for each level above the monster's initial level. In a GuildPveBattle, HP and attack
 * are also scaled by guild percentages, and all damage the monster takes is added to the battle's
 * damage total. IsLastStand lets callers detect the final remaining monster of a PVE battle.
 */
using Quaterex.ProjectM.Config;
using Quaterex.ProjectM.BattleSimulater.Buf;
using Quaterex.ProjectM.BattleSimulater.Process;
using Quaterex.ProjectM.LogicData;
using System.Collections.Generic;

namespace Quaterex.ProjectM.BattleSimulater.FightActorNs
{
    public class MonsterFightActor : FightActor
    {
        /// <summary>
        /// Filled on the first read of AnimationName; null means not yet resolved or no animation
        /// entry was found.
        /// </summary>
        private string m_animationName;
        private ConfMonsterInfo m_confMonsterInfo;
        private ConfAvatarInfo m_confAvatarInfo;
        /// <summary>
        /// May be null; the level-growth branches in CalcPropertiesFromConf check for this and keep
        /// the base values when it is missing.
        /// </summary>
        private ConfPropertiesGrowsTemplate m_confPropertiesGrowsTemplate;
        private int m_level;
        private int m_monsterWaveId;
        private bool m_isBoss;

        public MonsterFightActor(ushort actorId, int teamId, BattleBase battle, ConfMonsterInfo confMonsterInfo, int level, int startLine, int monsterWaveId, bool isBoss, int? SpecialAIId = null)
            : base(actorId, teamId, battle)
        {
            m_confMonsterInfo = confMonsterInfo;
            // The avatar entry is required: CollisionRadius, SelectCollisionRadius and
            // AnimationName read it without a null check, so a bad id fails here at construction.
            m_confAvatarInfo = LogicDataHelper.ConfigDataLoader.GetAvatarInfo(m_confMonsterInfo.AvatarInfoId);
            if (m_confAvatarInfo == null)
            {
                throw new InvalidConfIdException("Invalid AvatarInfoId", m_confMonsterInfo.AvatarInfoId);
            }
            m_confPropertiesGrowsTemplate = LogicDataHelper.ConfigDataLoader.GetPropertiesGrowsTemplate(m_confMonsterInfo.PropertiesGrowsTemplateId);
            m_level = level;
            m_monsterWaveId = monsterWaveId;
            m_isBoss = isBoss;

            // The default AI from monster config is used when no SpecialAIId is given or it equals
            // ConstDefine.AiInfoIdInvalid; otherwise the wave's special AI is used instead.
            // CreateAI throws if the chosen id has no config entry.
            m_actorAI = FightActorAIFactory.CreateAI(this, (!SpecialAIId.HasValue || SpecialAIId.Value == ConstDefine.AiInfoIdInvalid) ? confMonsterInfo.DefaultAIId : SpecialAIId.Value);
        }

        //普通主动技能ID
        public override int GetNormalActiveSkillId()
        {
            return m_confMonsterInfo.NormalActiveSkillId;
        }

        //远程怪物贴身技能ID
        protected override int GetMeleeActiveSkillId4Shooter()
        {
            return m_confMonsterInfo.MeleeActiveSkillId4Shooter;
        }

        //主动技能ID
        protected override int GetActiveSkillId()
        {
            return m_confMonsterInfo.ActiveSkillId;
        }

        //被动技能ID
        protected override List<int> GetActivedPassiveSkillIdList()
        {
            return m_confMonsterInfo.PassiveSkillIds;
        }

        //根据怪物配置和等级计算属性
        protected override int CalcPropertiesFromConf(PropertiesId propertiesId)
        {
            switch (propertiesId)
            {
                // Example: InitPropertiesHP 1000, InitLevel 1, level 5 and HPGrows 50 give 1000 +
                // 50*4 = 1200. In a guild battle with a multiplier of 20 this becomes 1200 +
                // 1200*20/100 = 1440. A level at or below InitLevel keeps the base value.
                case PropertiesId.PropertiesId_HP:
                    var hp = m_confMonsterInfo.InitPropertiesHP;
                    if (m_confPropertiesGrowsTemplate != null && m_confMonsterInfo.InitLevel < m_level)
                    {
                        hp += m_confPropertiesGrowsTemplate.PropertiesHPGrows * (m_level - m_confMonsterInfo.InitLevel);
                    }
                    var hpGuildBattle = m_battle as GuildPveBattle;
                    if (hpGuildBattle != null)
                    {
                        // The guild multiplier is a percentage added on top of the level-grown
                        // value. Integer division truncates the bonus, and IsBoss chooses between
                        // the boss rate and the normal rate.
                        hp += hp * (IsBoss ? hpGuildBattle.ConfLevelInfo.GuildBossHPMul : hpGuildBattle.ConfLevelInfo.GuildMonsterHPMul) / 100;
                    }
                    return hp;
                case PropertiesId.PropertiesId_Attack:
                    var attack = m_confMonsterInfo.InitPropertiesAttack;
                    if (m_confPropertiesGrowsTemplate != null && m_confMonsterInfo.InitLevel < m_level)
                    {
                        attack += m_confPropertiesGrowsTemplate.PropertiesAttackGrows * (m_level - m_confMonsterInfo.InitLevel);
                    }
                    var attackGuildBattle = m_battle as GuildPveBattle;
                    if (attackGuildBattle != null)
                    {
                        attack += attack * (IsBoss ? attackGuildBattle.ConfLevelInfo.GuildBossAtkMul : attackGuildBattle.ConfLevelInfo.GuildMonsterAtkMul) / 100;
                    }
                    return attack;
                // Defense grows with level the same way as HP and attack, but it gets no guild
                // multiplier.
                case PropertiesId.PropertiesId_Defend:
                    var defend = m_confMonsterInfo.InitPropertiesDefend;
                    if (m_confPropertiesGrowsTemplate != null && m_confMonsterInfo.InitLevel < m_level)
                    {
                        defend += m_confPropertiesGrowsTemplate.PropertiesDefendGrows * (m_level - m_confMonsterInfo.InitLevel);
                    }
                    return defend;
                // The stats below are fixed config values that do not change with level or battle
                // type.
                case PropertiesId.PropertiesId_CriticalRate:
                    return m_confMonsterInfo.InitPropertiesCriticalRate;
                case PropertiesId.PropertiesId_MoveSpeedMultiInit:
                    return m_confMonsterInfo.InitPropertiesMoveSpeedMulti;
                case PropertiesId.PropertiesId_MoveAnimationSpeedMultiInit:
                    return m_confMonsterInfo.InitPropertiesMoveAnimationSpeed;
                case PropertiesId.PropertiesId_RangeDamageRecvMulti:
                    return m_confMonsterInfo.InitPropertiesRangeDamageReduce;
            }
            // Any other property id has no config base for monsters and yields 0.
            return 0;
        }

        //普通攻击CD计算
        protected override int CalcNormalAttackCD()
        {
            // The base cooldown is a shared configurable constant. Formula combines it with the
            // monster's own speed multiplier and the actor's current attack-speed property.
            var initCD = LogicDataHelper.ConfigDataLoader.GetConfigableConst(ConfigableConstId.ConfigableConstId_InitNormalAttackCD).Value;
            var initSpeedMul = m_confMonsterInfo.InitAttackSpeedMulti;
            var actorAddonAttackSpeedMul = GetPropertiesById(PropertiesId.PropertiesId_AttackSpeedMulti);
            return Formula.CalcNormalAttackCD(initCD, initSpeedMul, actorAddonAttackSpeedMul);
        }

        //普通治疗CD计算
        protected override int CalcNormalHealCD()
        {
            var initCD = LogicDataHelper.ConfigDataLoader.GetConfigableConst(ConfigableConstId.ConfigableConstId_InitNormalHealCD).Value;
            var initSpeedMul = m_confMonsterInfo.InitHealSpeedMulti;
            // The heal cooldown also reads the attack-speed property, so changes to attack speed
            // shift healing cooldowns as well.
            var actorAddonAttackSpeedMul = GetPropertiesById(PropertiesId.PropertiesId_AttackSpeedMulti);
            return Formula.CalcNormalHealCD(initCD, initSpeedMul, actorAddonAttackSpeedMul);
        }

        public override string Name { get { return ConfMonsterInfo.MonsterName; } }

        public override ProfessionType ProfessionType { get { return m_confMonsterInfo.ProfessionType; } }

        //动画名称
        public override string AnimationName
        {
            get
            {
                if (m_animationName == null)
                {
                    // The field is only set when an entry exists; otherwise it stays null and the
                    // lookup repeats on every later read.
                    var animationInfo = LogicDataHelper.ConfigDataLoader.GetCommonAnimationInfo(m_confAvatarInfo.CommonAnimationId);
                    if (animationInfo != null)
                        m_animationName = animationInfo.CommonAnimationName;
                }
                return m_animationName;
            }
        }

        public override int CollisionRadius
        {
            get { return m_confAvatarInfo.CollisionRadius; }
        }

        public override int SelectCollisionRadius
        {
            get { return m_confAvatarInfo.SelectedCollisionRadius; }
        }

        //手动设置当前HP
        public void OnSpecifyMonsterCurrHP(int hp)
        {
            // Values above MaxHP are capped to MaxHP; lower values are assigned to CurrHP
            // unchanged.
            CurrHP = hp > MaxHP ? MaxHP : hp;
        }

        protected override void OnHit(FightActor srcActor, ProcessSource source, int damage, bool isCritical)
        {
            // The base hit handling runs first; in a guild battle the damage is then added to the
            // simulation context's running DamageValue.
            base.OnHit(srcActor, source, damage, isCritical);

            var guildPveBattle = m_battle as GuildPveBattle;
            if (guildPveBattle != null)
            {
                guildPveBattle.SimCtx.DamageValue += damage;
            }
        }

        protected override void OnHitByBuf(FightBuf buf, int damage)
        {
            // Damage from buffs counts toward the same guild damage total as direct hits.
            base.OnHitByBuf(buf, damage);

            var guildPveBattle = m_battle as GuildPveBattle;
            if (guildPveBattle != null)
            {
                guildPveBattle.SimCtx.DamageValue += damage;
            }
        }

        //是否是最后站着的怪
        public bool IsLastStand()
        {
            var teamActors = m_battle.GetTeamActorList(TeamId);
            // Returns true only when this monster is the only actor left on its team and the PVE
            // battle has sent all wave monsters. Any battle that is not a PveBattle always gives
            // false.
            if (teamActors.Count == 1 && teamActors[0].ActorId == ActorId)
            {
                var pveBattle = m_battle as PveBattle;
                if (pveBattle != null && pveBattle.IsWaveMonsterAllSent())
                {
                    return true;
                }
            }
            return false;
        }

        public ConfMonsterInfo ConfMonsterInfo { get { return m_confMonsterInfo; } }
        public int MonsterWaveId { get { return m_monsterWaveId; } }
        public bool IsBoss { get { return m_isBoss; } }
    }
}
