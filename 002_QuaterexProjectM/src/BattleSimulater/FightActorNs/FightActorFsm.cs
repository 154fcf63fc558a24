/*
 * Runs one actor's states: a fixed set keyed by StateId, of which one is current and is ticked by
 * the battle. Before each tick, a set Stun flag pre-empts any state except None and StunIdle.
 * States share the owner's DestLocation and m_meleeAttackTarget and call the AI hooks. Idle leaves
 * every choice to the AI. Move and AttackingIdle ask their hook first and stop if it acted or
 * changed the state. Move and attack commands enter through StateBase and are dropped in states
 * that are not commandable. OnStart must run before GotoState or OnTick, since the state table
 * starts empty.
 */
using System;
using System.Collections.Generic;
using Quaterex.ProjectM.Config;

namespace Quaterex.ProjectM.BattleSimulater.FightActorNs
{
    public abstract partial class FightActor
    {
        public enum StateId
        {
            None,
            Idle,
            Move,
            AttackingIdle,
            HoldShield,
            CastingSkill,
            KnockBack,
            StunIdle,
        }

        /// <summary>
        /// The actor's state machine; the battle creates it, OnStart fills the states and enters Idle.
        /// </summary>
        public class FightActorFsm
        {
            protected FightActor m_ownerFightActor;
            protected BattleBase m_battle;
            /// <summary>
            /// Filled once by OnStart. A second OnStart throws, because Dictionary.Add rejects
            /// duplicate keys.
            /// </summary>
            protected Dictionary<StateId, StateBase> m_stateDict = new Dictionary<StateId, StateBase>();

            public FightActorFsm(FightActor actor, BattleBase battle)
            {
                m_ownerFightActor = actor;
                m_battle = battle;
            }

            public StateBase CurrentState { get; protected set; }

            public virtual void OnStart()
            {
                m_stateDict.Add(StateId.None, new StateNone(this, m_ownerFightActor, m_battle));
                m_stateDict.Add(StateId.Idle, new StateIdle(this, m_ownerFightActor, m_battle));
                m_stateDict.Add(StateId.Move, new StateMove(this, m_ownerFightActor, m_battle));
                m_stateDict.Add(StateId.AttackingIdle, new StateAttackingIdle(this, m_ownerFightActor, m_battle));
                m_stateDict.Add(StateId.HoldShield, new StateHoldShield(this, m_ownerFightActor, m_battle));
                m_stateDict.Add(StateId.CastingSkill, new StateCastingSkill(this, m_ownerFightActor, m_battle));
                m_stateDict.Add(StateId.KnockBack, new StateKnockBack(this, m_ownerFightActor, m_battle));
                m_stateDict.Add(StateId.StunIdle, new StateStunIdle(this, m_ownerFightActor, m_battle));
                // Idle is assigned directly, so no OnEnter runs for the first state. StateIdle
                // defines none, so nothing is skipped.
                CurrentState = m_stateDict[StateId.Idle];
            }

            /// <summary>
            /// OnEnter runs on every switch, even into the state already current, and no exit hook
            /// exists. Re-entering Move this way resets its shift side.
            /// </summary>
            public void GotoState(StateId stateId)
            {
                CurrentState = m_stateDict[stateId];
                CurrentState.OnEnter();
            }

            internal void OnTick(int deltaMs)
            {
                // Stun is checked each tick ahead of the state's own logic. StunIdle's tick runs
                // in the same call, sees the flag and stays put.
                if (CurrentState.StateId != StateId.None && CurrentState.StateId != StateId.StunIdle && m_ownerFightActor.TestFightFlag(FightFlag.FightFlag_Stun))
                {
                    GotoState(StateId.StunIdle);
                }
                CurrentState.OnTick(deltaMs);
            }
        }

        public abstract class StateBase
        {
            protected FightActorFsm m_fsm;
            protected FightActor m_owner;
            protected BattleBase m_battle;

            protected StateBase(FightActorFsm fsm, FightActor owner, BattleBase battle)
            {
                m_fsm = fsm;
                m_owner = owner;
                m_battle = battle;
            }

            public abstract StateId StateId { get; }

            /// <summary>Whether move, attack and cast commands are taken in this state.</summary>
            public virtual bool IsCommandable { get { return true; } }

            internal virtual void OnEnter() { }
            internal virtual void OnTick(int deltaMs) { }

            public void OnMove2LocationCmd(Vector2D location)
            {
                // In a state that is not commandable, such as stun, knock-back or casting, the
                // command is silently dropped. Clearing the melee target makes Move walk to the
                // point instead of chasing.
                if (IsCommandable)
                {
                    m_owner.m_meleeAttackTarget = null;
                    m_owner.DestLocation = location;
                    m_fsm.GotoState(StateId.Move);
                }
            }

            /// <summary>
            /// A hook may switch the state, for example by casting. A state uses this to check it
            /// is still current before going on with its own tick.
            /// </summary>
            protected bool IsCurrent { get { return m_fsm.CurrentState == this; } }
        }

        /// <summary>Before entry, in reserve, or dead.</summary>
        public class StateNone : StateBase
        {
            public StateNone(FightActorFsm fsm, FightActor owner, BattleBase battle) : base(fsm, owner, battle) { }
            public override StateId StateId { get { return StateId.None; } }
            public override bool IsCommandable { get { return false; } }
        }

        /// <summary>The AI decides each tick.</summary>
        public class StateIdle : StateBase
        {
            public StateIdle(FightActorFsm fsm, FightActor owner, BattleBase battle) : base(fsm, owner, battle) { }
            public override StateId StateId { get { return StateId.Idle; } }

            internal override void OnTick(int deltaMs)
            {
                // The result is ignored. When the AI issues nothing, the actor stays idle and is
                // asked again next tick.
                m_owner.m_actorAI.OnIdle();
            }
        }

        /// <summary>A defender's guard: it waits for the AI as Idle does.</summary>
        public class StateHoldShield : StateIdle
        {
            public StateHoldShield(FightActorFsm fsm, FightActor owner, BattleBase battle) : base(fsm, owner, battle) { }
            /// <summary>
            /// Only the StateId differs. Ticks run Idle's AI call unchanged.
            /// </summary>
            public override StateId StateId { get { return StateId.HoldShield; } }
        }

        /// <summary>
        /// Walks to DestLocation, or chases the melee target until it is in reach. With
        /// EnableAttackWhenMoving an enemy met on the way is attacked; with
        /// NeedShiftOnCollidedWithFriend a friend in the way is passed sideways.
        /// </summary>
        public class StateMove : StateBase
        {
            public StateMove(FightActorFsm fsm, FightActor owner, BattleBase battle) : base(fsm, owner, battle) { }
            public override StateId StateId { get { return StateId.Move; } }

            internal override void OnTick(int deltaMs)
            {
                var ai = m_owner.m_actorAI;
                // The AI hook gets the first say. If it acted, or its command left Move, this tick
                // ends here.
                if (ai.OnMoving() || !IsCurrent)
                {
                    return;
                }
                var target = m_owner.m_meleeAttackTarget;
                if (target != null)
                {
                    // A dead chase target ends the move. Stopping to Idle also clears the target.
                    if (target.IsDead)
                    {
                        Stop(StateId.Idle);
                        return;
                    }
                    if (m_owner.IsInRangOfMeleeAttack(target, false))
                    {
                        Stop(StateId.AttackingIdle);
                        return;
                    }
                    // When chasing, the destination is reset to the target's current spot on every
                    // tick, so the path follows the target.
                    m_owner.DestLocation = target.CurrLocation;
                }
                else if (ai.EnableAttackWhenMoving())
                {
                    // Only a move without a target looks for enemies on the way. The enemy found
                    // becomes the melee target kept by Stop.
                    var enemy = m_owner.GetEnemyInMeleeRange();
                    if (enemy != null)
                    {
                        m_owner.m_meleeAttackTarget = enemy;
                        Stop(StateId.AttackingIdle);
                        return;
                    }
                }
                // With no destination there is nothing to walk to, so the actor goes back to Idle.
                if (m_owner.DestLocation == null)
                {
                    Stop(StateId.Idle);
                    return;
                }
                var dest = m_owner.DestLocation.Value;
                int speed = m_owner.CalcSpeedFinal();
                // The step covers the ground the final speed allows in deltaMs, toward dest.
                var next = Vector2D.Interpolate(m_owner.CurrLocation, dest, speed, deltaMs);
                if (ai.NeedShiftOnCollidedWithFriend())
                {
                    next = ShiftAroundFriend(next);
                }
                m_owner.CurrLocation = next;
                // Reaching the point ends only a plain move. A chase goes on until the reach test
                // above succeeds. A shifted step rarely equals dest, so the move keeps going.
                if (next == dest && target == null)
                {
                    Stop(StateId.Idle);
                }
            }

            /// <summary>
            /// Stop always drops the destination, but it keeps the melee target when the next state
            /// is AttackingIdle, which needs it.
            /// </summary>
            private void Stop(StateId next)
            {
                m_owner.DestLocation = null;
                if (next == StateId.Idle)
                {
                    m_owner.m_meleeAttackTarget = null;
                }
                m_fsm.GotoState(next);
            }

            // The side a step into a friend turns to, kept until no friend blocks the way; 0 meanwhile.
            private int m_shiftSide;

            /// <summary>
            /// Resets the side on every entry, including re-entry from a repeated move command.
            /// </summary>
            internal override void OnEnter() { m_shiftSide = 0; }

            private Vector2D ShiftAroundFriend(Vector2D next)
            {
                foreach (var friend in m_battle.GetTeamActorList(m_owner.TeamId))
                {
                    // A friend blocks only when the step lands within both collision radii and
                    // also brings the actor closer. A step away from an overlapping friend is
                    // allowed.
                    if (friend != m_owner && !friend.IsDead
                        && Vector2D.Distance(next, friend.CurrLocation) < m_owner.CollisionRadius + friend.CollisionRadius
                        && Vector2D.DistancePow(next, friend.CurrLocation) < Vector2D.DistancePow(m_owner.CurrLocation, friend.CurrLocation))
                    {
                        // The step turns a quarter, away from the friend, so that it goes round it.
                        var curr = m_owner.CurrLocation;
                        int dx = next.X - curr.X, dy = next.Y - curr.Y;
                        // The sign of this cross product tells which side of the step the friend
                        // lies on. For a step (10,0) and a friend at offset (5,3): cross = 10*3 -
                        // 0*5 = 30, side -1, and the new step (0,-10) turns away from the friend.
                        long cross = (long)dx * (friend.CurrLocation.Y - curr.Y) - (long)dy * (friend.CurrLocation.X - curr.X);
                        // The side chosen first is kept while any friend blocks, so the actor does
                        // not swing back and forth. For a friend dead ahead, a horizontal step
                        // turns toward Y = 0. With dx > 0 and Y <= 0, side 1 raises Y, and with dx
                        // > 0 and Y > 0, side -1 lowers it.
                        m_shiftSide = m_shiftSide != 0 ? m_shiftSide : cross < 0 || (cross == 0 && (next.Y <= 0) == (dx > 0)) ? 1 : -1;
                        // The turned step is (-side*dy, side*dx), which has the same length as the
                        // original step. Y is clamped to [-MaxGridLocationY, MaxGridLocationY -
                        // 1], but X is not clamped.
                        int y = Math.Max(Math.Min(curr.Y + m_shiftSide * dx, BattleFieldDefine.MaxGridLocationY - 1), -BattleFieldDefine.MaxGridLocationY);
                        return new Vector2D(curr.X - m_shiftSide * dy, y);
                    }
                }
                // No friend blocks this step, so the side is forgotten and a later block picks one
                // afresh.
                m_shiftSide = 0;
                return next;
            }
        }

        /// <summary>Strikes the melee target every normal-attack CD while it is in reach.</summary>
        public class StateAttackingIdle : StateBase
        {
            public StateAttackingIdle(FightActorFsm fsm, FightActor owner, BattleBase battle) : base(fsm, owner, battle) { }
            public override StateId StateId { get { return StateId.AttackingIdle; } }

            internal override void OnTick(int deltaMs)
            {
                // The AI hook is asked first, as in Move, and the state stops if the hook acted or
                // left this state.
                if (m_owner.m_actorAI.OnAttackingIdle() || !IsCurrent)
                {
                    return;
                }
                var target = m_owner.m_meleeAttackTarget;
                if (target == null || target.IsDead)
                {
                    // A missing or dead target is cleared through the owner before going back to
                    // Idle.
                    m_owner.ClearMeleeAttackTarget();
                    m_fsm.GotoState(StateId.Idle);
                    return;
                }
                if (!m_owner.IsInRangOfMeleeAttack(target, false))
                {
                    // Out of reach, unless the hook handles it, the same target is commanded again
                    // with OnAttack2ActorCmd.
                    if (!m_owner.m_actorAI.OnAttackingIdleMeleeAttackTargetOutOfMeleeRange())
                    {
                        m_owner.OnAttack2ActorCmd(target);
                    }
                    return;
                }
                int last = m_owner.m_lastNormalActiveSkillCastTime;
                // This uses the same cooldown rule as TryNormalSkill, where 0 means never cast,
                // but always with the attack cooldown and never the heal cooldown.
                if (last == 0 || last + m_owner.CalcNormalAttackCD() <= m_battle.CurrTime)
                {
                    m_owner.OnCastNormalActiveSkillCmd();
                }
            }
        }

        /// <summary>While the active skill plays; its end returns the actor to Idle.</summary>
        public class StateCastingSkill : StateBase
        {
            public StateCastingSkill(FightActorFsm fsm, FightActor owner, BattleBase battle) : base(fsm, owner, battle) { }
            public override StateId StateId { get { return StateId.CastingSkill; } }
            public override bool IsCommandable { get { return false; } }

            internal override void OnTick(int deltaMs)
            {
                // The state leaves only when the owner's casting skill is cleared. Commands are
                // refused until then.
                if (m_owner.m_activeSkillCastiing == null)
                {
                    m_fsm.GotoState(StateId.Idle);
                }
            }
        }

        /// <summary>Pushed to DestLocation at four times the base move speed.</summary>
        public class StateKnockBack : StateBase
        {
            public StateKnockBack(FightActorFsm fsm, FightActor owner, BattleBase battle) : base(fsm, owner, battle) { }
            public override StateId StateId { get { return StateId.KnockBack; } }
            public override bool IsCommandable { get { return false; } }

            internal override void OnEnter()
            {
                m_owner.m_meleeAttackTarget = null;
                m_owner.m_actorAI.OnEnterKnockBackState();
            }

            internal override void OnTick(int deltaMs)
            {
                // A knock-back with no destination ends at once.
                if (m_owner.DestLocation == null)
                {
                    m_fsm.GotoState(StateId.Idle);
                    return;
                }
                // The actor is pushed at four times the base move speed. It stops, clearing
                // DestLocation, once it stands exactly on the destination.
                m_owner.CurrLocation = Vector2D.Interpolate(m_owner.CurrLocation, m_owner.DestLocation.Value, 4 * ConstDefine.BaseMoveSpeed, deltaMs);
                if (m_owner.CurrLocation == m_owner.DestLocation.Value)
                {
                    m_owner.DestLocation = null;
                    m_fsm.GotoState(StateId.Idle);
                }
            }
        }

        /// <summary>Stands stunned until the Stun flag is gone.</summary>
        public class StateStunIdle : StateBase
        {
            public StateStunIdle(FightActorFsm fsm, FightActor owner, BattleBase battle) : base(fsm, owner, battle) { }
            public override StateId StateId { get { return StateId.StunIdle; } }
            public override bool IsCommandable { get { return false; } }

            internal override void OnEnter()
            {
                // The cast, the movement and the target are all dropped on entry, so none of them
                // resumes once the stun ends.
                m_owner.CancelSkillCasting();
                m_owner.DestLocation = null;
                m_owner.m_meleeAttackTarget = null;
            }

            internal override void OnTick(int deltaMs)
            {
                // When the stun ends, the actor always goes to Idle, never back to the state it
                // was in before.
                if (!m_owner.TestFightFlag(FightFlag.FightFlag_Stun))
                {
                    m_fsm.GotoState(StateId.Idle);
                }
            }
        }
    }
}
