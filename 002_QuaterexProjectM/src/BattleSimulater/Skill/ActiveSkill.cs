/*
 * Casts an actor's configured skill: Cast picks and copies the targets, faces toward the first one
 * and starts the process named by ProcessType on the actor, or on the battle for a fly object. The
 * process calls back on start, end, cancel and each event. OnProcessEvent turns every OnHit into a
 * heal, or into a hit roll, damage and an optional buff on each target. SkillTargetCtx finds,
 * filters and orders the targets for both the cast and the later hits. All rolls use the battle's
 * Random, so the order of calls decides the outcome.
 */
using System;
using System.Collections.Generic;
using Quaterex.ProjectM.Config;
using Quaterex.ProjectM.LogicData;
using Quaterex.ProjectM.BattleSimulater.Buf;
using Quaterex.ProjectM.BattleSimulater.FightActorNs;
using Quaterex.ProjectM.BattleSimulater.Process;

namespace Quaterex.ProjectM.BattleSimulater.Skill
{
    /// <summary>
    /// A skill of an actor (normal attack, heal or active skill). A cast plays the process its row
    /// names; each OnHit of the process hits (or heals) the targets chosen at the cast, or the actor
    /// the charge or fly object ran into.
    /// </summary>
    public class ActiveSkill : ProcessSource
    {
        private readonly FightActor m_owner;
        /// <summary>
        /// Replaced by a copy at each cast; OnHit events of plain processes hit this list, not a
        /// fresh search.
        /// </summary>
        private List<FightActor> m_castTargets = new List<FightActor>();

        private ActiveSkill(FightActor owner, ConfActiveSkillInfo conf)
        {
            m_owner = owner;
            ConfActiveSkillInfo = conf;
            TargetCtxx = new SkillTargetCtx(this, owner);
        }

        /// <summary>The skill of the id, null for id 0.</summary>
        internal static ActiveSkill Create(FightActor owner, int skillId)
        {
            // Id 0 means the actor has no skill in that slot, so callers must handle null.
            if (skillId == 0)
            {
                return null;
            }
            var conf = LogicDataHelper.ConfigDataLoader.GetActiveSkillInfo(skillId);
            if (conf == null)
            {
                throw new InvalidConfIdException("Invalid ActiveSkillId", skillId);
            }
            return new ActiveSkill(owner, conf);
        }

        public ConfActiveSkillInfo ConfActiveSkillInfo { get; private set; }
        public SkillTargetCtx TargetCtxx { get; private set; }
        /// <summary>Skill balls a cast takes; 0 for skills never cast with balls.</summary>
        public int Cost { get { return ConfActiveSkillInfo.Cost; } }
        public bool IsHeal { get { return ConfActiveSkillInfo.SkillType == ActiveSkillType.ActiveSkillType_Heal; } }

        /// <summary>Starts the skill's process toward its targets (preferTarget first); false without targets.</summary>
        internal bool Cast(FightActor preferTarget)
        {
            var conf = ConfActiveSkillInfo;
            TargetCtxx.RecalcTargets(preferTarget);
            // Copied so that this cast keeps its own targets even when the stored list changes
            // later.
            m_castTargets = new List<FightActor>(TargetCtxx.GetTargetsStored());
            if (m_castTargets.Count == 0)
            {
                return false;
            }
            // The sign of X toward the first target: 1 to the right, -1 to the left. The team
            // direction is used when both share an X, and always for a heal.
            int direction = Vector2D.DirectionOfX(m_owner.CurrLocation, m_castTargets[0].CurrLocation);
            if (direction == 0 || IsHeal)
            {
                direction = BattleFieldDefine.TeamDirections[m_owner.TeamId];
            }
            ProcessBase process;
            switch (conf.ProcessType)
            {
                case FightProcessType.FightProcessType_Charge:
                    var charge = new ProcessCharge(m_owner, this);
                    // A charge hits up to HitCountMax actors and collides using the owner's
                    // radius.
                    charge.SetupBeforeStart(direction, conf.HitCountMax, m_owner.CollisionRadius, conf.ChargeDistance);
                    process = charge;
                    break;
                case FightProcessType.FightProcessType_FlyObject:
                    var penetrateBuf = m_owner.GetBuf<FightBufPenetrateShoot>();
                    var flyObject = new ProcessFlyObject(m_owner, this);
                    // The owner's attack values and one critical roll are taken now for the whole
                    // shot. The hit count is HitCountMax plus the buff's extra hits, for example 1
                    // + 2 = 3.
                    flyObject.SetupBeforeStart(direction, Get(m_owner, PropertiesId.PropertiesId_HitAdd), m_owner.CalcAttackFinal(),
                        Get(m_owner, PropertiesId.PropertiesId_DamageAdd), Get(m_owner, PropertiesId.PropertiesId_DamageMulti),
                        Get(m_owner, PropertiesId.PropertiesId_DamageMultiOnActiveSkill), Get(m_owner, PropertiesId.PropertiesId_CriticalDamageMulti),
                        m_owner.RollCritical(), conf.HitCountMax + (penetrateBuf == null ? 0 : penetrateBuf.ExtraHitCount), penetrateBuf, conf.FlyObjectId);
                    // A shot flies on after its shooter dies, so the battle ticks it.
                    flyObject.SetGlobal();
                    m_owner.Battle.AddGlobalProcess(flyObject);
                    process = flyObject;
                    break;
                case FightProcessType.FightProcessType_CastingEffect:
                    process = new ProcessCastingEffect(m_owner, this, conf.EffectName);
                    process.SetupBeforeStart(direction);
                    break;
                default:
                    process = new ProcessCastMagic(m_owner, this);
                    process.SetupBeforeStart(direction);
                    break;
            }
            // Only a fly object is global; every other process is ticked by its owner.
            if (!process.IsGlobal())
            {
                m_owner.AddProcess(process);
            }
            process.OnStart();
            // The loaded timeline must suit the process (e.g. a charge has one OnHit, index 0).
            process.CheckProcessData();
            return true;
        }

        internal override void OnProcessStart(ProcessBase process)
        {
            // Other processes keep the caster busy until OnProcessStop reports their end.
            if (process is ProcessFlyObject)
            {
                // The shot is away: the caster is free again.
                m_owner.OnSkillProcessEnd(this, process);
            }
        }

        internal override void OnProcessEnd(ProcessBase process)
        {
            OnProcessStop(process);
        }

        internal override void OnProcessCancel(ProcessBase process)
        {
            OnProcessStop(process);
        }

        private void OnProcessStop(ProcessBase process)
        {
            // A global process only leaves the battle; its caster was already freed in
            // OnProcessStart, so it is not told a second time.
            if (process.IsGlobal())
            {
                m_owner.Battle.RemoveGlobalProcess(process);
            }
            else
            {
                m_owner.OnSkillProcessEnd(this, process);
            }
        }

        internal override void OnProcessEvent(ProcessBase process, ProcessEventType eventType, int index)
        {
            if (eventType != ProcessEventType.OnHit)
            {
                // Only OnHit events matter; every other event type is ignored.
                return;
            }
            var charge = process as ProcessCharge;
            var flyObject = process as ProcessFlyObject;
            if (charge != null)
            {
                var target = charge.OnHitFightActor;
                HitTarget(process, target, index);
                // The charged target is knocked back one AiGridSize along the charge. For example,
                // X 1000 with direction -1 goes to 1000 - AiGridSize.
                target.OnKnockBackCmd(target.CurrLocation.X + process.Direction * BattleFieldDefine.AiGridSize);
            }
            else if (flyObject != null)
            {
                HitTarget(process, flyObject.OnHitFightActor, index);
            }
            else
            {
                // Cast targets are checked again with atHit true, so dead, out-of-range or hidden
                // enemies are skipped, while a friend healed to full HP still takes the heal.
                foreach (var target in m_castTargets)
                {
                    if (TargetCtxx.IsTargetValid(target, true))
                    {
                        HitTarget(process, target, index);
                    }
                }
            }
        }

        private void HitTarget(ProcessBase process, FightActor target, int index)
        {
            // A fly object or charge may report no actor, and a target may die before the hit
            // lands.
            if (target == null || target.IsDead)
            {
                return;
            }
            var conf = ConfActiveSkillInfo;
            if (IsHeal)
            {
                // A heal has no hit or critical roll and never attaches BufId.
                target.OnHeal(Formula.CalcHeal(m_owner.CalcAttackFinal(), m_owner.GetSkillPower(this)));
                return;
            }
            bool isCritical;
            int damage;
            var independent = process as ProcessIndependentBase;
            if (independent != null)
            {
                // Independent processes roll hit and critical with their own state, taken at the
                // cast.
                if (!independent.CalcIsHit(target))
                {
                    return;
                }
                isCritical = independent.IsCritical;
                damage = independent.CalcPhysicDamage(conf, target, isCritical);
                // A shot loses strength as it goes through, and ranged damage is reduced by the target.
                var penetrateBuf = (process as ProcessFlyObject)?.PenetrateShootBuf;
                // Penetration weakens every hit after the first one (index 0).
                if (index > 0 && penetrateBuf != null)
                {
                    damage = penetrateBuf.CalcPenetrateDamage(damage);
                }
                // Ten-thousandths, computed in long, with at least 1 damage. For example, 500
                // against a reduction of 2000 gives 400; a reduction of 10000 still gives 1.
                damage = (int)Math.Max((long)damage * (10000 - Get(target, PropertiesId.PropertiesId_RangeDamageRecvMulti)) / 10000, 1);
            }
            else
            {
                // A roll from 0 to 9999 below the hit rate hits; for example, a rate of 9000 hits
                // 90% of the time. Each roll takes one draw from the battle's Random.
                if (target.Battle.Random.Next(10000) >= Formula.CalcHitRate(Get(m_owner, PropertiesId.PropertiesId_HitAdd), Get(target, PropertiesId.PropertiesId_DodgeAdd)))
                {
                    return;
                }
                // Plain processes roll a new critical for every target and every hit.
                isCritical = m_owner.RollCritical();
                damage = Formula.CalcDamage(m_owner.CalcAttackFinal(), Get(m_owner, PropertiesId.PropertiesId_DamageAdd),
                    Get(m_owner, PropertiesId.PropertiesId_DamageMulti), Get(m_owner, PropertiesId.PropertiesId_DamageMultiOnActiveSkill),
                    Get(m_owner, PropertiesId.PropertiesId_CriticalDamageMulti),
                    LogicDataHelper.ConfigDataLoader.GetConfigableConst(ConfigableConstId.ConfigableConstId_InitCriticalDamageMulti).Value,
                    conf.IsActiveSkill, isCritical, m_owner.GetSkillPower(this), target.CalcDefendFinal(),
                    Get(target, PropertiesId.PropertiesId_DamageRecvMuiti), Get(target, PropertiesId.PropertiesId_DamageRecvMultiOnActiveSkill),
                    Get(target, PropertiesId.PropertiesId_DamageRecvAdd));
            }
            target.OnDamage(m_owner, this, damage, isCritical);
            // The buff goes only to targets that survive the damage.
            if (conf.BufId != 0 && !target.IsDead)
            {
                target.AttachBuf(conf.BufId, m_owner);
            }
        }

        private static int Get(FightActor actor, PropertiesId propertiesId)
        {
            return actor.GetPropertiesById(propertiesId);
        }
    }

    /// <summary>
    /// Chooses a skill's targets: hurt friends, most hurt first, for a heal; visible enemies,
    /// nearest first, for any other skill, those of a fly object only in the line it flies along.
    /// Within Range (to the target's edge), at most TargetCount of them.
    /// </summary>
    public class SkillTargetCtx
    {
        /// <summary>
        /// Targets are searched for this one skill, from this owner's side and position.
        /// </summary>
        private readonly ActiveSkill m_skill;
        private readonly FightActor m_owner;
        /// <summary>
        /// Written by RecalcTargets or by CheckHasTarget(true), and read by Cast through
        /// GetTargetsStored.
        /// </summary>
        private List<FightActor> m_targetsStored = new List<FightActor>();

        internal SkillTargetCtx(ActiveSkill skill, FightActor owner)
        {
            m_skill = skill;
            m_owner = owner;
        }

        public void RecalcTargets(FightActor preferTarget = null)
        {
            m_targetsStored = SearchTargets(preferTarget);
        }

        public List<FightActor> GetTargetsStored()
        {
            return m_targetsStored;
        }

        /// <summary>Whether the skill has a target now; storeTargets keeps them for the cast.</summary>
        public bool CheckHasTarget(bool storeTargets, FightActor preferTarget = null)
        {
            // With storeTargets false the stored list stays as it was.
            var targets = SearchTargets(preferTarget);
            if (storeTargets)
            {
                m_targetsStored = targets;
            }
            return targets.Count > 0;
        }

        /// <summary>Every actor the skill could take now, before the TargetCount cut.</summary>
        public List<FightActor> GetPossibleTargets()
        {
            // A heal looks at the owner's team and any other skill at the enemy team.
            int team = m_skill.IsHeal ? m_owner.TeamId : m_owner.EnemyTeamId;
            var list = m_owner.Battle.GetTeamActorList(team).FindAll(elem => IsTargetValid(elem, false));
            list.Sort((a, b) =>
            {
                // Heals order by HP percent, lowest first; other skills by squared distance,
                // nearest first. Ties go to the lower ActorId, so every run orders alike.
                int key = m_skill.IsHeal ? a.CurrHPPercent.CompareTo(b.CurrHPPercent)
                    : Vector2D.DistancePow(m_owner.CurrLocation, a.CurrLocation).CompareTo(Vector2D.DistancePow(m_owner.CurrLocation, b.CurrLocation));
                return key != 0 ? key : a.ActorId.CompareTo(b.ActorId);
            });
            return list;
        }

        /// <summary>A living target of the right side in reach; atHit lets a full-HP friend still take a heal.</summary>
        internal bool IsTargetValid(FightActor target, bool atHit)
        {
            var conf = m_skill.ConfActiveSkillInfo;
            // Reach is measured to the target's edge. For example, distance 300 and radius 50 give
            // 250, which is in reach when Range is at least 250.
            if (target.IsDead || Vector2D.Distance(m_owner.CurrLocation, target.CurrLocation) - target.CollisionRadius > conf.Range)
            {
                return false;
            }
            if (m_skill.IsHeal)
            {
                // Outside a hit, a full-HP friend is no target, so a heal is never cast on it.
                return target.IsFriend(m_owner) && (atHit || target.CurrHP < target.MaxHP);
            }
            if (!target.IsEnemy(m_owner) || !target.IsVisible())
            {
                return false;
            }
            if (conf.ProcessType == FightProcessType.FightProcessType_FlyObject)
            {
                // A shot only flies along its line, so it can only aim at enemies on the owner's
                // line.
                return target.GetCurrentLine() == m_owner.GetCurrentLine();
            }
            return true;
        }

        private List<FightActor> SearchTargets(FightActor preferTarget)
        {
            var list = GetPossibleTargets();
            // The preferred actor goes first only when it is a possible target; otherwise it is
            // ignored.
            if (preferTarget != null && list.Remove(preferTarget))
            {
                list.Insert(0, preferTarget);
            }
            // A TargetCount below 1 counts as 1. For example, TargetCount 3 with 5 possible
            // targets keeps the first 3.
            int count = Math.Max(m_skill.ConfActiveSkillInfo.TargetCount, 1);
            return list.Count > count ? list.GetRange(0, count) : list;
        }
    }
}
