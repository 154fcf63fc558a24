/*
 * A PVP card fighter that, while in "line" mode (ForceTheLine), holds one cell of the battle's AI
 * grid and advances cell by cell along its row. It leaves that mode, and releases the cell, when
 * it is knocked back, charges, cannot get past a friend, runs out of enemies in its row, or enters
 * from the board. Before most decisions, the nested AI classes try the active skill, at most once
 * per 1000 units of Battle.CurrTime. Attackers and defenders then step toward the nearest enemy in
 * their row and ask friends ahead to shift forward. Shooters switch rows toward enemies, with a
 * cooldown, and healers heal or follow the nearest friend. m_aiGrid must stay in step with the
 * battle's occupancy: OccupyAIGrid is called before it is set, and UnoccupyGrid is called before
 * it is cleared.
 */
using System;
using System.Collections.Generic;
using Quaterex.ProjectM.BattleSimulater.Skill;
using Quaterex.ProjectM.LogicData;
using Quaterex.ProjectM.Config;
using Quaterex.ProjectM.BattleSimulater;

namespace Quaterex.ProjectM.BattleSimulater.FightActorNs
{
    public class PvpCardFightActor : CardFightActor
    {
        /// <summary>
        /// AI grid cell this actor currently holds in the battle's occupancy table; null while it
        /// holds none. It is set only after OccupyAIGrid succeeds, and it is cleared together with
        /// UnoccupyGrid in OnLeaveBattle and when line mode is turned off.
        /// </summary>
        private Vector2D? m_aiGrid;

        /// <summary>
        /// Line-mode flag, true from construction; the private ForceTheLine setter is only ever
        /// called with false, so once it drops it stays false for this actor's lifetime.
        /// </summary>
        private bool m_forceTheLine;
        /// <summary>
        /// Every PVP card starts in line mode and not yet walking in; OnEnterBattle decides whether
        /// either changes.
        /// </summary>
        public PvpCardFightActor(ushort actorId, int teamId, BattleBase battle, CardInfo cardInfo)
            : base(actorId, teamId, battle, cardInfo)
        {
            m_forceTheLine = true;
            IsMovingForEnterBattle = false;
        }

        /// <summary>
        /// Two entry paths. A location that maps to an AI cell must be claimed at once, and a
        /// failed claim throws, so two actors never start on one cell. Any other location counts as
        /// entering from the board: the configured buff is attached, the actor walks to the first
        /// free nearby cell and then leaves line mode.
        /// </summary>
        internal override void OnEnterBattle(Vector2D location, Vector2D? baseGridIndex)
        {
            Vector2D? aiGrid = Battle.GetAiGridByLocation(location);
            if (aiGrid.HasValue)
            {
                if (Battle.OccupyAIGrid(this, aiGrid.Value))
                {
                    m_aiGrid = aiGrid;
                }
                else
                {
                    throw new ProjectMException("Battle.OccupyAIGrid fail in PvpCardFightActor.OnEnterBattle");
                }
            }
            else
            {
                // The buff id comes from a configurable constant, and it is attached only when
                // GetBufInfo finds a matching buff entry; otherwise the actor enters without it.
                int attachBufId = LogicDataHelper.ConfigDataLoader.GetConfigableConst(ConfigableConstId.ConfigableConstId_AttachBufIdEnterFromBoardOnPvpBattle).Value;
                ConfBufInfo bufInfo = LogicDataHelper.ConfigDataLoader.GetBufInfo(attachBufId);
                if (bufInfo != null)
                {
                    OnProcessEventOnAttachBuf(this, null, attachBufId);
                }

                // Picks the search sequence by the side of the field. For example, Y = 0 gives
                // index 1, Y = 250 gives 2 and Y = -250 gives 0.
                int bornSide = location.Y == 0 ? 1 : (location.Y > 0 ? 2 : 0);
                foreach (var nearAiGrid in BattleFieldDefine.NearBoardAiGridSearchSeq[TeamId][bornSide])
                {
                    PvpBattle pvpBattle = m_battle as PvpBattle;
                    PvpCardFightActor occupant = pvpBattle.GetFightActorByAiGrid(nearAiGrid);
                    // A cell whose occupant is dead counts as free, so the entering actor can walk
                    // onto a corpse's cell.
                    if (occupant == null || occupant.IsDead)
                    {
                        IsMovingForEnterBattle = true;
                        OnMove2AiGridCmd(nearAiGrid);
                        break;
                    }
                }
                // This runs after the move command, so it releases any cell that OnMove2AiGridCmd
                // just claimed: the actor walks toward that cell's location without holding it,
                // and it fights free of the line from then on.
                ForceTheLine = false;
            }
            // The base class always gets a null grid index here, whatever baseGridIndex was passed
            // in.
            base.OnEnterBattle(location, null);
        }

        internal override void OnLeaveBattle()
        {
            // Releasing the cell first lets another actor occupy it as soon as this one is gone.
            if (m_aiGrid != null)
            {
                Battle.UnoccupyGrid(this, m_aiGrid.Value);
                m_aiGrid = null;
            }

            if (m_activeSkillCastiing != null)
            {
                /*本来应该打断方式，但是放英雄技能死亡后，CastSkillAbort里面的释放方会在PvpBattleData.CurrCastSkillProcess为空时不做方式
                 * ***/
                CancelSkillCasting();
            }

            if (m_battle.Listener != null)
            {
                // A listener exception is only written to debug output, so the rest of the leave
                // handling is not cut short.
                try
                {
                    m_battle.Listener.OnFightActorLeave(this);
                }
                catch (Exception e)
                {
                    System.Diagnostics.Debug.WriteLine(e.ToString());
                }
            }
        }

        /// <summary>
        /// Claims destAiGrid and tells the current FSM state to walk to that cell's world location.
        /// If the claim fails, m_aiGrid keeps its previous value but the move is still issued. A
        /// cell with no location throws.
        /// </summary>
        private void OnMove2AiGridCmd(Vector2D destAiGrid)
        {
            //战斗已经胜利，敌人可能已经死亡，无法获取目标。
            if (IsDead)
            {
                return;
            }

            if (Battle.OccupyAIGrid(this, destAiGrid))
            {
                m_aiGrid = destAiGrid;
            }

            Vector2D? destLocation = Battle.GetLocationByAiGrid(destAiGrid);
            if (!destLocation.HasValue)
            {
                throw new ProjectMException("PvpCardFightActor::OnMove2AiGridCmd, destAiGrid is not available");
            }
            m_fsm.CurrentState.OnMove2LocationCmd(destLocation.Value);
        }

        /// <summary>
        /// Sets the melee target without any move command, so the actor keeps its cell and attacks
        /// only from where it stands.
        /// </summary>
        private void OnAttack2ActorDonotMoveCmd(PvpCardFightActor enemy)
        {
            SetNormalMeleeAttackTarget(enemy);
        }

        /// <summary>
        /// A friend (srcActor) asks this actor to step one cell further along X so that the friend
        /// can take its cell. The result is true only when this actor has issued a move, either
        /// directly into an empty cell or after the actor ahead of it shifted first. Callers treat
        /// false as "blocked" and issue no move.
        /// </summary>
        private bool ShiftCloser2EnemyForFriend(PvpCardFightActor srcActor, int callDepth = 0)
        {
            if (m_aiGrid == null)
            {
                return false;
            }

            // callDepth is passed by value down the chain, so at most 10 actors can be pushed at
            // once. If an 11th would be needed, that call returns false, every caller returns
            // false in turn, and nobody moves.
            if (callDepth >= 10)
            {
                return false;
            }
            ++callDepth;

            // Only rows with Y % 3 == 1 can shift. This is the same row form the shooter uses
            // (line * 3 + 1); for example, Y = 4 may shift but Y = 3 or Y = 5 may not.
            if (m_aiGrid.Value.Y % 3 != 1)
            {
                return false;
            }

            // The direction comes from the requester's location relative to this actor's. When
            // that gives 0, the actor's melee target is used instead, and without a target the
            // team's default direction is used.
            int shiftDirection = Vector2D.DirectionOfX(srcActor.CurrLocation, CurrLocation);
            if (shiftDirection == 0 && m_meleeAttackTarget != null)
            {
                shiftDirection = Vector2D.DirectionOfX(CurrLocation, m_meleeAttackTarget.CurrLocation);
            }
            else if (shiftDirection == 0)
            {
                shiftDirection = BattleFieldDefine.TeamDirections[TeamId];
            }
            Vector2D subAiGrid = m_aiGrid.Value;
            subAiGrid.X += shiftDirection;
            Vector2D subSubAiGrid = subAiGrid;
            subSubAiGrid.X += shiftDirection;
            PvpCardFightActor subActor = Battle.GetFightActorByAiGrid(subAiGrid);
            PvpCardFightActor subSubActor = Battle.GetFightActorByAiGrid(subSubAiGrid);
            // An enemy one or two cells ahead blocks the shift, so a shift never ends with this
            // actor standing next to an enemy's cell.
            if (subSubActor != null && IsEnemy(subSubActor))
            {
                return false;
            }
            if (subActor != null && IsEnemy(subActor))
            {
                return false;
            }
            // This stops a fallback direction from pushing the actor back into the friend that
            // asked it to move.
            if (subActor == srcActor)
            {
                return false;
            }
            if (subActor == null)
            {
                OnMove2AiGridCmd(subAiGrid);
                return true;
            }
            else
            {
                // The request is forwarded with the same depth count. Moves are issued from the
                // far end of the chain back toward the requester, and only if the whole chain
                // succeeded.
                bool success = subActor.ShiftCloser2EnemyForFriend(this, callDepth);
                if (success)
                {
                    OnMove2AiGridCmd(subAiGrid);
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// Casts the active skill only when it exists, has a non-zero cost that the current
        /// skill-ball count covers, and meets the targeting rule for its type. The result of
        /// OnCastActiveSkillCmd is returned, so false means either that nothing was attempted or
        /// that the cast was refused.
        /// </summary>
        private bool TryCastActiveSkill()
        {
            if (m_activeSkill == null)
            {
                return false;
            }

            if (m_activeSkill.Cost > SkillBallCountCurr || m_activeSkill.Cost == 0)
            {
                return false;
            }

            // Heal skills recalculate their targets and cast only when someone is hurt enough: a
            // lone target (or the first stored one) at or below the single-HP threshold, or a
            // group whose combined HP percentage is at or below the total-HP threshold.
            if (m_activeSkill.ConfActiveSkillInfo.SkillType == ActiveSkillType.ActiveSkillType_Heal)
            {
                m_activeSkill.TargetCtxx.RecalcTargets();
                List<FightActor> possibleTargets = m_activeSkill.TargetCtxx.GetTargetsStored();
                if (possibleTargets.Count == 0)
                {
                    return false;
                }
                else if (possibleTargets.Count == 1)
                {
                    if (possibleTargets[0].CurrHPPercent <= LogicDataHelper.ConfigDataLoader.GetConfigableConst(ConfigableConstId.ConfigableConstId_ActiveSkillHealTrigerCondSingleHP).Value)
                    {
                        return OnCastActiveSkillCmd();
                    }
                }
                else
                {
                    // With several targets, only the first entry in stored order is checked
                    // against the single-target threshold before the combined check is made.
                    if (possibleTargets[0].CurrHPPercent <= LogicDataHelper.ConfigDataLoader.GetConfigableConst(ConfigableConstId.ConfigableConstId_ActiveSkillHealTrigerCondSingleHP).Value)
                    {
                        return OnCastActiveSkillCmd();
                    }
                    else
                    {
                        int targetTotalHp = 0;
                        int targetMaxTotalHp = 0;
                        int targetTotalHpPercent = 0;
                        foreach (FightActor actor in possibleTargets)
                        {
                            targetTotalHp += actor.CurrHP;
                            targetMaxTotalHp += actor.MaxHP;
                        }
                        // Integer percentage of pooled HP. For example, targets at 300/1000 and
                        // 700/1000 give 1000 * 100 / 2000 = 50, and the fraction is truncated.
                        targetTotalHpPercent = targetTotalHp * 100 / targetMaxTotalHp;
                        if (targetTotalHpPercent <= LogicDataHelper.ConfigDataLoader.GetConfigableConst(ConfigableConstId.ConfigableConstId_ActiveSkillHealTrigerCondTotalHP).Value)
                        {
                            return OnCastActiveSkillCmd();
                        }
                    }
                }
            }
            else if (m_activeSkill.TargetCtxx.CheckHasTarget(true, null))
            {
                return OnCastActiveSkillCmd();
            }
            return false;
        }

        /// <summary>
        /// True only while in the Move state with a destination strictly nearer to the given actor
        /// than the current location is, measured by squared distance. The attacker AI uses this to
        /// wait for an enemy that is already approaching.
        /// </summary>
        internal bool IsMoveingCloseTo(PvpCardFightActor actor)
        {
            if (m_fsm.CurrentState.StateId == StateId.Move)
            {
                if (DestLocation != null)
                {
                    if (Vector2D.DistancePow(DestLocation.Value, actor.CurrLocation) < Vector2D.DistancePow(CurrLocation, actor.CurrLocation))
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// PVP uses the profession's PVP-specific move speed and move animation speed multipliers;
        /// every other property is taken from the base calculation.
        /// </summary>
        protected override int CalcPropertiesFromConf(PropertiesId propertiesId)
        {
            if (propertiesId == PropertiesId.PropertiesId_MoveSpeedMultiInit)
            {
                return m_cardInfo.ConfCardProfessionInfo.PVPInitPropertiesMoveSpeedMulti;
            }
            else if (propertiesId == PropertiesId.PropertiesId_MoveAnimationSpeedMultiInit)
            {
                return m_cardInfo.ConfCardProfessionInfo.PVPInitPropertiesMoveAnimationSpeedMulti;
            }
            else
            {
                return base.CalcPropertiesFromConf(propertiesId);
            }
        }

        /// <summary>
        /// Always returns the skill's PVP power value, whatever the base class would compute.
        /// </summary>
        public override int GetSkillPower(ActiveSkill activeSkill)
        {
            return activeSkill.ConfActiveSkillInfo.PVPSkillPower;
        }

        protected override int GetNormalMeleeAttackRangeMulti()
        {
            return LogicDataHelper.ConfigDataLoader.GetConfigableConst(ConfigableConstId.ConfigableConstId_PVPNormalMeleeAttackRangeMulti).Value;
        }

        /// <summary>
        /// Gives null if the battle is not a PvpBattle, since the cast uses "as".
        /// </summary>
        public PvpBattle Battle
        {
            get
            {
                return m_battle as PvpBattle;
            }
        }

        public Vector2D? AiGrid
        {
            get
            {
                return m_aiGrid;
            }
        }

        /// <summary>
        /// Turning line mode off also releases the held cell and clears m_aiGrid, so an actor
        /// outside line mode never keeps a grid cell reserved. Setting it to false again is
        /// harmless, because m_aiGrid is already null.
        /// </summary>
        internal bool ForceTheLine
        {
            get
            {
                return m_forceTheLine;
            }
            private set
            {
                m_forceTheLine = value;
                if (!m_forceTheLine)
                {
                    if (m_aiGrid != null)
                    {
                        Battle.UnoccupyGrid(this, m_aiGrid.Value);
                        m_aiGrid = null;
                    }
                }
            }
        }


        /********************技能球*************/
        public int SkillBallCountCurr
        {
            get;
            set;
        }

        /// <summary>
        /// Set to true by OnEnterBattle only on the board-entry path, and only when a free cell to
        /// walk to was found.
        /// </summary>
        public bool IsMovingForEnterBattle
        {
            get;
            set;
        }


        /// <summary>
        /// AI for attacker cards, which the defender, shooter and healer AIs build on. In line mode
        /// OnIdle advances one AI cell at a time toward the nearest enemy in the same line.
        /// Otherwise it simply attacks the nearest enemy.
        /// </summary>
        internal class PvpFightActorAICardAttacker : FightActor.FightActorAIBase
        {
            /// <summary>
            /// Battle time at which the active skill may next be tried; 0 means it has never been
            /// ticked.
            /// </summary>
            protected int m_nextTickActiveSkillTime;

            internal PvpFightActorAICardAttacker(FightActor actor, ConfAIInfo aiInfo)
                : base(actor, aiInfo)
            {
            }

            internal override void OnEnterBattle()
            {
            }

            /// <summary>
            /// Returns true when an action was issued or deliberately chosen. It returns false when
            /// it waits for an approaching enemy, or when an enemy holds the next cell, so no line
            /// move is possible.
            /// </summary>
            internal override bool OnIdle()
            {
                PvpCardFightActor targetActor = null;
                if (TickActiveSkill())   //先检查主动技能
                {
                    return true;
                }
                if (PvpOwnerFightActor.ForceTheLine)
                {
                    targetActor = PvpOwnerFightActor.Battle.GetNearestEnemyInSameAIGridLine(PvpOwnerFightActor);
                    if (targetActor != null)
                    {
                        // An enemy already in melee range is attacked from the current cell
                        // without leaving the line.
                        if (PvpOwnerFightActor.IsInRangOfMeleeAttack(targetActor, false))
                        {
                            PvpOwnerFightActor.OnAttack2ActorDonotMoveCmd(targetActor);
                            return true;
                        }
                        // An enemy that is walking in and is within one GridSize is left to close
                        // the gap; the actor does not step toward it.
                        if (targetActor.IsMoveingCloseTo(PvpOwnerFightActor) && Vector2D.Distance(targetActor.CurrLocation, PvpOwnerFightActor.CurrLocation) <= BattleFieldDefine.GridSize)
                        {
                            return false;
                        }
                        // The step is one cell along X, toward the target.
                        int stepDirection = Vector2D.DirectionOfX(PvpOwnerFightActor.CurrLocation, targetActor.CurrLocation);
                        Vector2D subAiGrid = PvpOwnerFightActor.m_aiGrid.Value;
                        subAiGrid.X += stepDirection;
                        PvpCardFightActor subActor = PvpOwnerFightActor.Battle.GetFightActorByAiGrid(subAiGrid);
                        if (subActor != null)
                        {
                            // Only a friend in the next cell is asked to shift. An enemy there
                            // falls through to the final return false.
                            if (subActor.IsFriend(PvpOwnerFightActor))
                            {
                                bool success = subActor.ShiftCloser2EnemyForFriend(PvpOwnerFightActor);
                                if (success)
                                {
                                    PvpOwnerFightActor.OnMove2AiGridCmd(subAiGrid);
                                    return true;
                                }
                                else
                                {
                                    // If the friend ahead cannot make room, the actor gives up the
                                    // line and its cell and chases the target freely.
                                    PvpOwnerFightActor.ForceTheLine = false;
                                    PvpOwnerFightActor.OnAttack2ActorCmd(targetActor);
                                    return true;
                                }
                            }
                        }
                        else
                        {
                            PvpOwnerFightActor.OnMove2AiGridCmd(subAiGrid);
                            return true;
                        }
                    }
                    else
                    {
                        // With no enemy left in its line, the actor leaves line mode and goes for
                        // the nearest enemy anywhere. It still returns true when no enemy exists
                        // at all.
                        targetActor = PvpOwnerFightActor.Battle.GetNearestEnemy(PvpOwnerFightActor);
                        if (targetActor != null)
                        {
                            PvpOwnerFightActor.ForceTheLine = false;
                            PvpOwnerFightActor.OnAttack2ActorCmd(targetActor);
                        }
                        return true;
                    }
                }
                else
                {
                    targetActor = PvpOwnerFightActor.Battle.GetNearestEnemy(PvpOwnerFightActor);
                    if (targetActor != null)
                    {
                        PvpOwnerFightActor.OnAttack2ActorCmd(targetActor);
                    }
                    return true;
                }
                return false;
            }

            internal override bool OnMoving()
            {
                if (TickActiveSkill())   //先检查主动技能
                {
                    return true;
                }
                return false;
            }

            internal override bool OnAttackingIdle()
            {
                if (TickActiveSkill())   //先检查主动技能
                {
                    return true;
                }
                return false;
            }

            /// <summary>
            /// In line mode a target that has drifted out of reach is dropped and the actor returns
            /// to Idle, so that OnIdle chooses again within the line instead of chasing.
            /// </summary>
            internal override bool OnAttackingIdleMeleeAttackTargetOutOfMeleeRange()
            {
                if (PvpOwnerFightActor.ForceTheLine)
                {
                    PvpOwnerFightActor.ClearMeleeAttackTarget();
                    PvpOwnerFightActor.m_fsm.GotoState(StateId.Idle);
                    return true;
                }
                return false;
            }

            /// <summary>
            /// Knockback displaces the actor off its cell, so it leaves line mode and releases the
            /// cell.
            /// </summary>
            internal override void OnEnterKnockBackState()
            {
                PvpOwnerFightActor.ForceTheLine = false;
            }

            /// <summary>
            /// A charge carries the actor away from its cell, so line mode and the cell are given
            /// up here too.
            /// </summary>
            internal override void OnEnterProcessCharge()
            {
                PvpOwnerFightActor.ForceTheLine = false;
            }

            /// <summary>
            /// 是否可以在移动是进入攻击状态
            /// </summary>
            internal override bool EnableAttackWhenMoving()
            {
                return !PvpOwnerFightActor.ForceTheLine;
            }

            /// <summary>
            /// 碰路上的渣兵才进入避让，有战区的英雄上战术链，没战术，就不碰路上的友方了
            /// </summary>
            internal override bool NeedShiftOnCollidedWithFriend()
            {
                return !PvpOwnerFightActor.ForceTheLine;
            }

            /// <summary>
            /// The first call seeds the timer with the current time, so the skill is tried
            /// immediately; after that it is tried at most once per 1000 time units. For example, a
            /// try at 5000 sets the next to 6000, so a call at 5500 returns false without trying.
            /// </summary>
            internal bool TickActiveSkill()
            {
                if (m_nextTickActiveSkillTime == 0)
                {
                    m_nextTickActiveSkillTime = PvpOwnerFightActor.Battle.CurrTime;
                }
                if (m_nextTickActiveSkillTime <= PvpOwnerFightActor.Battle.CurrTime)
                {
                    m_nextTickActiveSkillTime = PvpOwnerFightActor.Battle.CurrTime + 1000;
                    return PvpOwnerFightActor.TryCastActiveSkill();
                }
                return false;
            }

            protected PvpCardFightActor PvpOwnerFightActor
            {
                get
                {
                    return m_ownerFightActor as PvpCardFightActor;
                }
            }
        }

        /// <summary>
        /// Defenders reuse the attacker behaviour unchanged.
        /// </summary>
        internal class PvpFightActorAICardDefender : PvpFightActorAICardAttacker
        {
            internal PvpFightActorAICardDefender(FightActor actor, ConfAIInfo aiInfo)
                : base(actor, aiInfo)
            {
            }
        }

        /// <summary>
        /// Shooter AI that switches rows toward the nearest line that has enemies. In line mode it
        /// moves cell by cell toward m_changeLineDestAiGrid. Outside line mode it walks to
        /// m_changeLineDestLocation. After each completed switch it waits until m_changeLineCDEnd
        /// before starting another.
        /// </summary>
        internal class PvpFightActorAICardShooter : PvpFightActorAICardAttacker
        {
            protected Vector2D? m_changeLineDestAiGrid;
            protected Vector2D? m_changeLineDestLocation;
            /// <summary>
            /// Starts at 0, so the first row switch is allowed immediately.
            /// </summary>
            protected int m_changeLineCDEnd;
            internal PvpFightActorAICardShooter(FightActor actor, ConfAIInfo aiInfo)
                : base(actor, aiInfo)
            {
            }

            /// <summary>
            /// Order of priorities: active skill, then a row switch already under way, then nothing
            /// while blind. Next comes a normal attack when a target is in range. A target still on
            /// cooldown returns false, so the shooter holds position. Last comes starting a new row
            /// switch once the cooldown has passed.
            /// </summary>
            internal override bool OnIdle()
            {
                if (TickActiveSkill())   //先检查主动技能
                {
                    return true;
                }

                if (PvpOwnerFightActor.ForceTheLine
                    && m_changeLineDestAiGrid != null)
                {
                    if (TickChangeLine(true))
                    {
                        return true;
                    }
                }

                if (!PvpOwnerFightActor.ForceTheLine
                    && m_changeLineDestLocation != null)
                {
                    if (TickChangeLine(false))
                    {
                        return true;
                    }
                }

                if (PvpOwnerFightActor.TestFightFlag(FightFlag.FightFlag_Blind))
                {
                    return false;
                }
                if (PvpOwnerFightActor.m_normalAttackSkill != null)
                {
                    if (PvpOwnerFightActor.m_normalAttackSkill.TargetCtxx.CheckHasTarget(false))
                    {
                        // A last cast time of 0 means no normal attack yet, so the first shot
                        // skips the cooldown check.
                        if (PvpOwnerFightActor.m_lastNormalActiveSkillCastTime == 0 || PvpOwnerFightActor.m_lastNormalActiveSkillCastTime + PvpOwnerFightActor.CalcNormalAttackCD() <= CurrTime)
                        {
                            m_ownerFightActor.OnCastNormalActiveSkillCmd();
                            return true;
                        }
                        return false;
                    }
                }

                if (PvpOwnerFightActor.ForceTheLine)
                {
                    if (m_changeLineDestAiGrid == null)
                    {
                        if (m_changeLineCDEnd <= PvpOwnerFightActor.Battle.CurrTime)
                        {
                            int targetLine = PvpOwnerFightActor.Battle.GetNearByLineHasEnemy(PvpOwnerFightActor);
                            Vector2D aiGrid = PvpOwnerFightActor.m_aiGrid.Value;
                            aiGrid.Y = targetLine * 3 + 1;
                            SetChangeLineDestAiGrid(aiGrid);
                            // The first step is issued at once. Its result is ignored, and OnIdle
                            // still returns true.
                            TickChangeLine(true);
                        }
                        else
                        {
                            return false;
                        }
                    }
                }
                if (!PvpOwnerFightActor.ForceTheLine)
                {
                    if (m_changeLineDestLocation == null)
                    {
                        if (m_changeLineCDEnd <= PvpOwnerFightActor.Battle.CurrTime)
                        {
                            int targetLine = PvpOwnerFightActor.Battle.GetNearByLineHasEnemy(PvpOwnerFightActor);
                            // Outside line mode the shooter targets the line's world Y coordinate
                            // from BattleFieldDefine and keeps its current X.
                            Vector2D location = new Vector2D(PvpOwnerFightActor.CurrLocation.X, BattleFieldDefine.GetLocationYByLineIndex(targetLine));
                            SetChangeLineDestLocation(location);
                            TickChangeLine(false);
                        }
                        else
                        {
                            return false;
                        }
                    }
                }
                return true;
            }

            /// <summary>
            /// Advances a pending row switch by one step and returns true when a move was issued.
            /// In line mode it moves one row along Y per call; for example, going from Y = 1 to Y =
            /// 7 takes six calls. A blocked step returns false and keeps the destination, so it is
            /// retried. Arrival clears the destination and starts the cooldown.
            /// </summary>
            private bool TickChangeLine(bool ForceLine)
            {
                if (ForceLine)
                {
                    if (PvpOwnerFightActor.m_aiGrid.Value != m_changeLineDestAiGrid.Value)
                    {
                        int deta = Vector2D.DirectionOfY(PvpOwnerFightActor.m_aiGrid.Value, m_changeLineDestAiGrid.Value);
                        Vector2D subAiGrid = PvpOwnerFightActor.m_aiGrid.Value;
                        subAiGrid.Y += deta;
                        PvpCardFightActor subActor = PvpOwnerFightActor.Battle.GetFightActorByAIGrid(subAiGrid);
                        if (subActor != null)
                        {
                            if (subActor.IsFriend(PvpOwnerFightActor))
                            {
                                // The friend is asked to move along X, which only works when that
                                // friend stands on a row with Y % 3 == 1.
                                bool success = subActor.ShiftCloser2EnemyForFriend(PvpOwnerFightActor);
                                if (success)
                                {
                                    PvpOwnerFightActor.OnMove2AiGridCmd(subAiGrid);
                                    return true;
                                }
                                else
                                {
                                    return false;
                                }
                            }
                            else
                            {
                                return false;
                            }
                        }
                        else
                        {
                            PvpOwnerFightActor.OnMove2AiGridCmd(subAiGrid);
                            return true;
                        }
                    }
                    else
                    {
                        SetChangeLineDestAiGrid(null);
                        m_changeLineCDEnd = CurrTime + LogicDataHelper.ConfigDataLoader.GetConfigableConst(ConfigableConstId.ConfigableConstId_PvpShooterChangeLineCD).Value;
                        return false;
                    }
                }
                else
                {
                    if (PvpOwnerFightActor.m_normalAttackSkill != null)
                    {
                        // As soon as the normal attack finds a target, the free-mode switch is
                        // abandoned without starting the cooldown, so a new switch can begin once
                        // the target is gone.
                        if (PvpOwnerFightActor.m_normalAttackSkill.TargetCtxx.CheckHasTarget(false))
                        {
                            SetChangeLineDestLocation(null);
                            return false;
                        }
                    }

                    // The move is reissued each call until the actor stands exactly on the stored
                    // location.
                    if (PvpOwnerFightActor.CurrLocation != m_changeLineDestLocation ||
                        (m_changeLineDestLocation == null))
                    {
                        PvpOwnerFightActor.OnMove2LocationCmd(m_changeLineDestLocation.Value);
                        return true;
                    }
                    else
                    {
                        SetChangeLineDestLocation(null);
                        m_changeLineCDEnd = CurrTime + LogicDataHelper.ConfigDataLoader.GetConfigableConst(ConfigableConstId.ConfigableConstId_PvpShooterChangeLineCD).Value;
                        return false;
                    }
                }
            }

            private void SetChangeLineDestAiGrid(Vector2D? aiGrid)
            {
                m_changeLineDestAiGrid = aiGrid;
            }

            private void SetChangeLineDestLocation(Vector2D? location)
            {
                m_changeLineDestLocation = location;
            }
        }

        /// <summary>
        /// Healer AI: after the active skill, it heals when its normal skill has any possible
        /// target and the heal cooldown has passed. Otherwise it leaves line mode and moves toward
        /// the nearest friend, and with no friend left it attacks the nearest enemy.
        /// </summary>
        internal class PvpFightActorAICardHealer : PvpFightActorAICardShooter
        {
            internal PvpFightActorAICardHealer(FightActor actor, ConfAIInfo aiInfo)
                : base(actor, aiInfo)
            {
            }

            internal override bool OnIdle()
            {

                if (TickActiveSkill())   //先检查主动技能
                {
                    return true;
                }
                if (PvpOwnerFightActor.m_normalAttackSkill != null && PvpOwnerFightActor.m_normalAttackSkill.TargetCtxx.GetPossibleTargets().Count > 0)
                {
                    //有受伤的盟友就给他回血
                    if (PvpOwnerFightActor.m_lastNormalActiveSkillCastTime + PvpOwnerFightActor.CalcNormalHealCD() <= CurrTime)
                    {
                        m_ownerFightActor.OnCastNormalActiveSkillCmd();
                        return true;
                    }
                }
                else
                {
                    if (PvpOwnerFightActor.ForceTheLine)
                    {
                        PvpOwnerFightActor.ForceTheLine = false;
                    }

                    PvpCardFightActor nearestFriend = PvpOwnerFightActor.Battle.GetNearestFriend(PvpOwnerFightActor);
                    if (nearestFriend != null)
                    {
                        Vector2D location = Vector2D.Interpolate(PvpOwnerFightActor.CurrLocation, nearestFriend.CurrLocation, 1000, 1000);
                        PvpOwnerFightActor.OnMove2LocationCmd(location);
                        return true;
                    }
                    PvpCardFightActor nearestEnemy = PvpOwnerFightActor.Battle.GetNearestEnemy(PvpOwnerFightActor);
                    if (nearestEnemy != null)
                    {
                        PvpOwnerFightActor.OnAttack2ActorCmd(nearestEnemy);
                        return true;
                    }
                }
                return false;
            }
        }


        /// <summary>
        /// State machine for PVP actors. OnStart registers eight states and starts in Idle; calling
        /// it twice on the same dictionary would throw, because Add rejects keys already present.
        /// </summary>
        public class PvpFightActorFsm : FightActor.FightActorFsm
        {
            public PvpFightActorFsm(FightActor actor, BattleBase battle)
                : base(actor, battle)
            {
            }

            public override void OnStart()
            {
                m_stateDict.Add(StateId.None, new FightActor.StateNone(this, m_ownerFightActor, m_battle));
                m_stateDict.Add(StateId.Idle, new FightActor.StateIdle(this, m_ownerFightActor, m_battle));
                m_stateDict.Add(StateId.Move, new FightActor.StateMove(this, m_ownerFightActor, m_battle));
                m_stateDict.Add(StateId.AttackingIdle, new FightActor.StateAttackingIdle(this, m_ownerFightActor, m_battle));
                m_stateDict.Add(StateId.HoldShield, new FightActor.StateHoldShield(this, m_ownerFightActor, m_battle));
                m_stateDict.Add(StateId.CastingSkill, new FightActor.StateCastingSkill(this, m_ownerFightActor, m_battle));
                m_stateDict.Add(StateId.KnockBack, new FightActor.StateKnockBack(this, m_ownerFightActor, m_battle));
                m_stateDict.Add(StateId.StunIdle, new FightActor.StateStunIdle(this, m_ownerFightActor, m_battle));

                CurrentState = m_stateDict[StateId.Idle];
            }
        }
    }
}
