/*
 * Holds one attacker's combat figures for a battle-process step and turns them into per-target hit
 * checks and damage. SetupBeforeStart copies the attacker-side numbers into protected fields and
 * looks up the skill power. It must run before CalcIsHit or CalcPhysicDamage, which otherwise read
 * the default zeros. Each calculation pairs those stored figures with the target's own properties
 * and hands both to Formula. The critical flag is stored as given and exposed through IsCritical,
 * while CalcPhysicDamage takes its own critical argument.
 */
using System;
using Quaterex.ProjectM.BattleSimulater.Process;
using Quaterex.ProjectM.BattleSimulater.FightActorNs;
using Quaterex.ProjectM.BattleSimulater.SceneDataNs;
using Quaterex.ProjectM.Config;
using Quaterex.ProjectM.LogicData.LogicSceneActorNs;
using Quaterex.ProjectM.BattleSimulater.Skill;
using Quaterex.ProjectM.LogicData;

namespace Quaterex.ProjectM.BattleSimulater.Process
{
    /// <summary>
    /// 独立处理块
    /// 是战斗流程的一部分
    /// </summary>
    public abstract class ProcessIndependentBase : ProcessBase
    {
        /// <summary>
        /// 命中加成
        /// </summary>
        protected int m_propertiesHitAdd;

        /// <summary>
        /// 攻击最终值
        /// </summary>
        protected int m_attackFinal;

        /// <summary>
        /// 伤害增加值
        /// </summary>
        protected int m_propertiesDamageAdd;

        /// <summary>
        /// 伤害增加倍数
        /// </summary>
        protected int m_propertiesDamageMulti;

        /// <summary>
        /// 伤害的技能加成
        /// </summary>
        protected int m_propertiesDamageMultiOnActiveSkill;

        /// <summary>
        /// 暴击伤害增加倍数
        /// </summary>
        protected int m_propertiesCriticalDamageMulti;

        /// <summary>
        /// 主动技能攻击力倍数
        /// </summary>
        protected int m_skillPower;

        /// <summary>
        /// 是否暴击
        /// </summary>
        protected bool m_isCritical;

        internal ProcessIndependentBase(FightActor ownerActor, ProcessSource source)
            : base(ownerActor, source)
        {

        }

        internal virtual void SetupBeforeStart(
            int direction,
            int propertiesHitAdd,
            int attackFinal,
            int propertiesDamageAdd,
            int propertiesDamageMulti,
            int propertiesDamageMultiOnActiveSkill,
            int propertiesCriticalDamageMulti,
            bool isCritical
        )
        {
            // Base setup runs first, so the direction is recorded before the damage figures are
            // stored.
            base.SetupBeforeStart(direction);

            m_propertiesHitAdd = propertiesHitAdd;
            m_attackFinal = attackFinal;
            m_propertiesDamageAdd = propertiesDamageAdd;
            m_propertiesDamageMulti = propertiesDamageMulti;
            m_propertiesDamageMultiOnActiveSkill = propertiesDamageMultiOnActiveSkill;
            m_propertiesCriticalDamageMulti = propertiesCriticalDamageMulti;

            m_isCritical = isCritical;

            // The cast yields null when the source is not an ActiveSkill, and that null is still
            // passed to GetSkillPower.
            ActiveSkill activeSkill = m_source as ActiveSkill;
            // The skill power is fixed here once, so later damage calls all use the same value.
            m_skillPower = m_ownerActor.GetSkillPower(activeSkill);
        }


        public bool CalcIsHit(FightActor destActor)
        {
            // Only the target's dodge property is read live, so a dodge change after setup still
            // affects this check.
            int hitRate = Formula.CalcHitRate(
                      m_propertiesHitAdd,
                      destActor.GetPropertiesById(PropertiesId.PropertiesId_DodgeAdd));

            // The roll uses the target's battle random source, and the attack hits when the drawn
            // number is below hitRate, so a larger hitRate gives more hits.
            return destActor.Battle.Random.Next(10000) < hitRate;
        }


        public int CalcPhysicDamage(ConfActiveSkillInfo confSkillInfo, FightActor destActor, bool critical)
        {
            // The critical argument, not m_isCritical, decides the critical branch. The base
            // critical multiplier is read from config on every call. The target's defence and
            // received-damage modifiers are read at call time.
            return Formula.CalcDamage(
                     m_attackFinal,
                     m_propertiesDamageAdd,
                     m_propertiesDamageMulti,
                     m_propertiesDamageMultiOnActiveSkill,

                     m_propertiesCriticalDamageMulti,
                     LogicData.LogicDataHelper.ConfigDataLoader.GetConfigableConst(ConfigableConstId.ConfigableConstId_InitCriticalDamageMulti).Value,

                     confSkillInfo.IsActiveSkill,
                     critical,
                     m_skillPower,

                     destActor.CalcDefendFinal(),
                     destActor.GetPropertiesById(PropertiesId.PropertiesId_DamageRecvMuiti),
                     destActor.GetPropertiesById(PropertiesId.PropertiesId_DamageRecvMultiOnActiveSkill),
                     destActor.GetPropertiesById(PropertiesId.PropertiesId_DamageRecvAdd)
                     );
        }


        /// <summary>
        /// 判断是否暴击
        /// </summary>
        public bool IsCritical
        {
            // Returns the flag exactly as passed to SetupBeforeStart, or false before setup.
            get
            {
                return m_isCritical;
            }
        }
    }
}
