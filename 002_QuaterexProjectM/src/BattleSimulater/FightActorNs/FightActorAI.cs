/*
 * Decides what a fight actor does next whenever its state machine asks. FightActorAIBase gives
 * default hooks that do nothing, plus helpers that each try one action and return true once they
 * have issued a command. Each subclass's OnIdle chains these helpers with || in priority order, so
 * the first helper that acts ends the turn. The helpers share the nearest-actor search in
 * SearchNearest and the auto-cast rule in ActiveSkillCastCondition. The only state kept here is
 * the active-skill timer, apart from the shooter's reserved grid, which is stored on the actor and
 * the battle.
 */
using System;
using System.Collections.Generic;
using Quaterex.ProjectM.Config;
using Quaterex.ProjectM.LogicData;
using Quaterex.ProjectM.BattleSimulater.Skill;
using Quaterex.ProjectM.BattleSimulater.ActiveSkillTricker.Condition;
using Quaterex.ProjectM.BattleSimulater.FightActorNs.AI.SearchNearestRule;

namespace Quaterex.ProjectM.BattleSimulater.FightActorNs
{
    public abstract partial class FightActor
    {
        /// <summary>
        /// The FSM asks the AI what to do. A hook returns true when it issued a command; the defaults
        /// do nothing.
        /// </summary>
        public class FightActorAIBase
        {
            protected FightActor m_ownerFightActor;
            /// <summary>
            /// Battle time before which TryActiveSkill will not even test its skill. It starts at
            /// 0, so the first idle tick checks at once.
            /// </summary>
            private int m_nextActiveSkillCheckTime;

            protected internal FightActorAIBase(FightActor actor, ConfAIInfo aiInfo)
            {
                m_ownerFightActor = actor;
            }

            /// <summary>
            /// Always read from the battle, so every timer here follows the battle clock, which
            /// counts in milliseconds.
            /// </summary>
            public int CurrTime { get { return m_ownerFightActor.Battle.CurrTime; } }

            internal virtual void OnEnterBattle() { }
            internal virtual bool OnIdle() { return false; }
            internal virtual bool OnMoving() { return false; }
            internal virtual bool OnAttackingIdle() { return false; }
            internal virtual bool OnAttackingIdleMeleeAttackTargetOutOfMeleeRange() { return false; }
            internal virtual void OnEnterKnockBackState() { }
            internal virtual void OnEnterProcessCharge() { }
            internal virtual bool EnableAttackWhenMoving() { return false; }
            internal virtual bool NeedShiftOnCollidedWithFriend() { return false; }

            /// <summary>
            /// PvE: once a second, casts the active skill when its trigger holds; a monster then waits MonsterActiveSkillCD.
            /// </summary>
            protected bool TryActiveSkill()
            {
                var owner = m_ownerFightActor;
                // Neither return here changes the timer, so a skill-less actor costs nothing and
                // an early call just waits.
                if (owner.m_activeSkill == null || CurrTime < m_nextActiveSkillCheckTime)
                {
                    return false;
                }
                // The next check is pushed a second ahead before the condition is tested, so a
                // missing target or a refused cast still waits the full second. For example, a
                // check at 5300 blocks until 6300.
                m_nextActiveSkillCheckTime = CurrTime + 1000;
                if (!ActiveSkillCastCondition.IsMet(owner.m_activeSkill) || !owner.OnCastActiveSkillCmd())
                {
                    return false;
                }
                if (owner is MonsterFightActor)
                {
                    // Only after a successful monster cast is the one-second wait replaced by the
                    // configured cooldown counted from now. Cards keep the one-second retry.
                    m_nextActiveSkillCheckTime = CurrTime + LogicDataHelper.ConfigDataLoader.GetConfigableConst(ConfigableConstId.ConfigableConstId_MonsterActiveSkillCD).Value;
                }
                return true;
            }

            /// <summary>Normal attack or heal when it has a target and its CD is over.</summary>
            protected bool TryNormalSkill(bool isHeal)
            {
                var owner = m_ownerFightActor;
                var skill = owner.m_normalAttackSkill;
                // The skill's IsHeal must match the request, so a healer's TryNormalSkill(false)
                // and an attacker's TryNormalSkill(true) both return false.
                if (skill == null || skill.IsHeal != isHeal || !skill.TargetCtxx.CheckHasTarget(false))
                {
                    return false;
                }
                int cd = isHeal ? owner.CalcNormalHealCD() : owner.CalcNormalAttackCD();
                // A last cast time of 0 means the actor has never cast. Otherwise, with a last
                // cast at 2000 and a cd of 800, the cast fires from 2800 on.
                if (owner.m_lastNormalActiveSkillCastTime == 0 || owner.m_lastNormalActiveSkillCastTime + cd <= CurrTime)
                {
                    owner.OnCastNormalActiveSkillCmd();
                }
                // This returns true even while the cooldown runs, so callers such as the shooter's
                // OnIdle do not fall through to moving and the actor waits in place for its next
                // shot.
                return true;
            }

            /// <summary>Chases the nearest enemy, those in the actor's line first.</summary>
            protected bool AttackNearestEnemy()
            {
                // With true, an enemy in the actor's own line wins over a nearer one in another
                // line.
                var enemy = SearchNearest.Enemy(m_ownerFightActor, true);
                if (enemy == null)
                {
                    return false;
                }
                m_ownerFightActor.OnAttack2ActorCmd(enemy);
                return true;
            }

            /// <summary>Steps one AI cell toward the nearest enemy (to bring it into a shot's line).</summary>
            protected bool StepTowardNearestEnemy()
            {
                var owner = m_ownerFightActor;
                var enemy = SearchNearest.Enemy(owner, false);
                if (enemy == null)
                {
                    return false;
                }
                // An enemy already in melee reach is attacked rather than stepped toward.
                if (owner.IsInRangOfMeleeAttack(enemy, false))
                {
                    owner.OnAttack2ActorCmd(enemy);
                    return true;
                }
                // The target point is one AI cell along X toward the enemy, at the enemy's Y, so
                // the step lines the actor up with that enemy.
                var dest = new Vector2D(owner.CurrLocation.X + Vector2D.DirectionOfX(owner.CurrLocation, enemy.CurrLocation) * BattleFieldDefine.AiGridSize, enemy.CurrLocation.Y);
                // Interpolate at speed AiGridSize over 1000 ms caps the move at the ground covered
                // in one second at that speed. The move ends short of dest when dest is farther.
                owner.OnMove2LocationCmd(Vector2D.Interpolate(owner.CurrLocation, dest, BattleFieldDefine.AiGridSize, 1000));
                return true;
            }
        }

        /// <summary>Monster that walks its line toward the player team and fights what it meets.</summary>
        internal class FightActorAIMonserForward : FightActorAIBase
        {
            internal FightActorAIMonserForward(FightActor actor, ConfAIInfo aiInfo) : base(actor, aiInfo) { }

            internal override bool OnIdle()
            {
                // The active skill comes first. Only when it does not fire is the nearest enemy,
                // same line first, attacked.
                return TryActiveSkill() || AttackNearestEnemy();
            }

            /// <summary>
            /// While moving, only the active skill is tried here. Meeting enemies on the way is
            /// left to StateMove through EnableAttackWhenMoving.
            /// </summary>
            internal override bool OnMoving() { return TryActiveSkill(); }
            internal override bool EnableAttackWhenMoving() { return true; }
            internal override bool NeedShiftOnCollidedWithFriend() { return true; }
        }

        /// <summary>Monster that shoots enemies in its line and otherwise closes in.</summary>
        internal class FightActorAIMonserShooter : FightActorAIBase
        {
            internal FightActorAIMonserShooter(FightActor actor, ConfAIInfo aiInfo) : base(actor, aiInfo) { }

            internal override bool OnIdle()
            {
                if (TryActiveSkill())
                {
                    return true;
                }
                // A blind shooter still gets its active skill, but it neither shoots nor steps,
                // and it reports that it did nothing.
                if (m_ownerFightActor.TestFightFlag(FightFlag.FightFlag_Blind))
                {
                    return false;
                }
                return TryNormalSkill(false) || StepTowardNearestEnemy();
            }

            internal override bool NeedShiftOnCollidedWithFriend() { return true; }
        }

        /// <summary>Monster that heals hurt friends and otherwise keeps near them.</summary>
        internal class FightActorAIMonserHealer : FightActorAIBase
        {
            internal FightActorAIMonserHealer(FightActor actor, ConfAIInfo aiInfo) : base(actor, aiInfo) { }

            internal override bool OnIdle()
            {
                if (TryActiveSkill() || TryNormalSkill(true))
                {
                    return true;
                }
                var owner = m_ownerFightActor;
                // After healing, an enemy already in melee reach is fought before the healer
                // rejoins its friends.
                var enemy = owner.GetEnemyInMeleeRange();
                if (enemy != null)
                {
                    owner.OnAttack2ActorCmd(enemy);
                    return true;
                }
                var friend = SearchNearest.Friend(owner);
                // The healer moves only when its nearest living friend is outside the reach test,
                // and each move is capped as in StepTowardNearestEnemy. With no friend left it
                // does nothing.
                if (friend != null && !owner.IsInRangOfMeleeAttack(friend, true))
                {
                    owner.OnMove2LocationCmd(Vector2D.Interpolate(owner.CurrLocation, friend.CurrLocation, BattleFieldDefine.AiGridSize, 1000));
                    return true;
                }
                return false;
            }
        }

        /// <summary>Player card in PvE: fights from its grid, chasing the nearest enemy.</summary>
        internal class FightActorAICardDefault : FightActorAIBase
        {
            internal FightActorAICardDefault(FightActor actor, ConfAIInfo aiInfo) : base(actor, aiInfo) { }

            internal override bool OnIdle()
            {
                return TryActiveSkill() || AttackNearestEnemy();
            }

            internal override bool OnMoving() { return TryActiveSkill(); }
            /// <summary>
            /// Returning true makes StateAttackingIdle skip its own tick, so a ready active skill
            /// takes priority over the melee swing.
            /// </summary>
            internal override bool OnAttackingIdle() { return TryActiveSkill(); }
            internal override bool EnableAttackWhenMoving() { return true; }
        }

        /// <summary>
        /// Player shooter in PvE: shoots along its line; with no target it reserves the nearest own
        /// grid in a line holding enemies and moves there.
        /// </summary>
        internal class FightActorAICardShooter : FightActorAIBase
        {
            internal FightActorAICardShooter(FightActor actor, ConfAIInfo aiInfo) : base(actor, aiInfo) { }

            internal override bool OnIdle()
            {
                var owner = m_ownerFightActor;
                // A line change set up by a previous tick is still pending. It must be finished
                // before anything else is decided.
                if (owner.ReserveChangeLineGrid != null)
                {
                    var grid = owner.ReserveChangeLineGrid.Value;
                    var gridLocation = BattleFieldDefine.GetLocationByGlobalGridIndex(grid.X, grid.Y);
                    // Until the grid is reached, each idle tick re-issues the move and stops.
                    if (owner.CurrLocation != gridLocation)
                    {
                        owner.OnMove2LocationCmd(gridLocation);
                        return true;
                    }
                    // Arrived: the reserved grid becomes the base grid.
                    owner.Battle.ClearReserveGridByShooter(owner);
                    // The old base grid is freed before the new one is taken. An actor with no
                    // base grid yet has nothing to free.
                    if (owner.BaseGridIndex != null)
                    {
                        owner.Battle.UnoccupyGrid(owner, owner.BaseGridIndex.Value);
                    }
                    owner.BaseGridIndex = grid;
                    owner.Battle.OccupyGrid(owner, grid);
                }
                // Blindness blocks only the normal shot. The active skill is still tried first.
                if (TryActiveSkill() || (!owner.TestFightFlag(FightFlag.FightFlag_Blind) && TryNormalSkill(false)))
                {
                    return true;
                }
                var enemy = owner.GetEnemyInMeleeRange();
                if (enemy != null)
                {
                    owner.OnAttack2ActorCmd(enemy);
                    return true;
                }
                var newGrid = owner.Battle.GetNearByGridHasEnemyForShooter(owner);
                // No grid with enemies, or the grid already held, means nothing to do, so the
                // shooter stays idle.
                if (newGrid == null || newGrid == owner.BaseGridIndex)
                {
                    return false;
                }
                // The reservation is made before the move. A later idle tick then takes the branch
                // above, which turns the reserved grid into the base grid once the shooter stands
                // on it.
                owner.Battle.SetReserveGridByShooter(newGrid.Value, owner);
                owner.OnMove2LocationCmd(BattleFieldDefine.GetLocationByGlobalGridIndex(newGrid.Value.X, newGrid.Value.Y));
                return true;
            }
        }

        /// <summary>Player healer in PvE: heals hurt friends in reach, else fights what reaches it.</summary>
        internal class FightActorAICardHealer : FightActorAIBase
        {
            internal FightActorAICardHealer(FightActor actor, ConfAIInfo aiInfo) : base(actor, aiInfo) { }

            internal override bool OnIdle()
            {
                if (TryActiveSkill() || TryNormalSkill(true))
                {
                    return true;
                }
                var enemy = m_ownerFightActor.GetEnemyInMeleeRange();
                if (enemy != null)
                {
                    m_ownerFightActor.OnAttack2ActorCmd(enemy);
                    return true;
                }
                return false;
            }
        }
    }
}

namespace Quaterex.ProjectM.BattleSimulater.FightActorNs.AI.SearchNearestRule
{
    /// <summary>Nearest living actor by squared distance; ties go to the first listed.</summary>
    internal static class SearchNearest
    {
        public static FightActor Enemy(FightActor src, bool sameLineFirst)
        {
            // Dead or invisible enemies are never chosen.
            var enemies = src.Battle.GetTeamActorList(src.EnemyTeamId).FindAll(elem => !elem.IsDead && elem.IsVisible());
            if (sameLineFirst)
            {
                // The same-line search is only a preference. If nobody stands in the line, the
                // search falls back to all enemies.
                var inLine = Nearest(src, enemies.FindAll(elem => elem.GetCurrentLine() == src.GetCurrentLine()));
                if (inLine != null)
                {
                    return inLine;
                }
            }
            return Nearest(src, enemies);
        }

        public static FightActor Friend(FightActor src)
        {
            // Friends exclude the actor itself and the dead, but visibility is not checked here.
            return Nearest(src, src.Battle.GetTeamActorList(src.TeamId).FindAll(elem => !elem.IsDead && elem != src));
        }

        private static FightActor Nearest(FightActor src, List<FightActor> candidates)
        {
            FightActor result = null;
            // An empty candidate list leaves result null. The strict < below keeps the first of
            // equally near candidates.
            int minDistance = int.MaxValue;
            foreach (var elem in candidates)
            {
                // Comparing squared distances gives the same order as true distances without a
                // square root.
                int distance = Vector2D.DistancePow(src.CurrLocation, elem.CurrLocation);
                if (distance < minDistance)
                {
                    minDistance = distance;
                    result = elem;
                }
            }
            return result;
        }
    }
}

namespace Quaterex.ProjectM.BattleSimulater.ActiveSkillTricker.Condition
{
    /// <summary>
    /// When an AI auto-casts an active skill: a heal when its most hurt target is at or below
    /// ActiveSkillHealTrigerCondSingleHP percent, any other skill when it has a target.
    /// </summary>
    internal static class ActiveSkillCastCondition
    {
        public static bool IsMet(ActiveSkill skill)
        {
            if (!skill.TargetCtxx.CheckHasTarget(true))
            {
                return false;
            }
            // The target list is indexed only after CheckHasTarget passed. With a configured value
            // of 50, a target at 50 percent triggers the heal and one at 51 does not. Non-heal
            // skills pass once they have a target.
            return !skill.IsHeal || skill.TargetCtxx.GetTargetsStored()[0].CurrHPPercent
                <= LogicDataHelper.ConfigDataLoader.GetConfigableConst(ConfigableConstId.ConfigableConstId_ActiveSkillHealTrigerCondSingleHP).Value;
        }
    }
}
