/*
 * Charge process that moves its owner along X and hits enemies on the way. The timeline must hold
 * exactly one event, OnHit at index 0, and that event only starts the movement instead of reaching
 * the source. From then on, each tick moves the owner toward the destination fixed in OnStart and
 * reports OnHit for each newly touched enemy, up to a cap. Once the distance is covered, the
 * process waits ChargeEndDelay and then ends. Callers use the four-argument SetupBeforeStart
 * before OnStart.
 */
namespace Quaterex.ProjectM.BattleSimulater.Process
{
    using Quaterex.ProjectM.BattleSimulater.FightActorNs;
    using Quaterex.ProjectM.Config;
    using Quaterex.ProjectM.LogicData;
    using System;
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;

    internal class ProcessCharge : ProcessBase
    {
        private static int ChargeEndDelay = 500;
        protected int m_chargeColisionRadius;
        protected int m_chargeDestX;
        protected int m_chargeDistance;
        protected int m_chargeSpeed;
        /// <summary>
        /// Ids already hit in this charge; they are excluded from the capsule query, so each enemy
        /// is hit at most once. The list is cleared in OnStart.
        /// </summary>
        protected List<ushort> m_collidedActorIdList = new List<ushort>();
        private int m_moveEndPassTime;
        private bool m_moveEnd;
        protected int m_movedDistance;
        protected int m_onHitCountMax;
        private bool m_startMove;
        protected int m_xAbsMax;

        internal ProcessCharge(FightActor ownerActor, ProcessSource source) : base(ownerActor, source)
        {
            this.m_processType = FightProcessType.FightProcessType_Charge;
            this.m_needProcessData = true;
        }

        internal override void CheckProcessData()
        {
            if ((this.m_processData.EventList.Count != 1) || (this.m_processData.EventList[0].EventType != ProcessEventType.OnHit) || (this.m_processData.EventList[0].Index != 0))
            {
                throw new ProjectMException("检查ProcessData错误，Type: ProcessSlash, Reason: 该类型的ProcessData只能有一个event，且event类型必须为OnHit, Index必须为0");
            }
        }

        internal override void FireEvent(ProcessDataEvent Event)
        {
            if (Event.EventType == ProcessEventType.OnHit)
            {
                this.m_startMove = true;
            }
        }

        /// <summary>
        /// base.OnTick runs first, so the timeline's EndTime or the owner's death can still end the
        /// process before the charge finishes.
        /// </summary>
        internal override bool OnTick(int detalTime)
        {
            if (!base.OnTick(detalTime))
            {
                return false;
            }
            if (this.m_startMove && !this.m_moveEnd)
            {
                Vector2D nextLocation = Vector2D.InterpolateInX(base.OwnerActor.CurrLocation, this.m_chargeDestX, this.m_chargeSpeed, detalTime);
                List<FightActor> actorsInCapsuleOfX = base.OwnerActor.Battle.GetActorsInCapsuleOfX(base.OwnerActor.CurrLocation, this.m_chargeColisionRadius, nextLocation.X - base.OwnerActor.CurrLocation.X, base.OwnerActor.EnemyTeamId, this.m_collidedActorIdList);
                foreach (FightActor actor in actorsInCapsuleOfX)
                {
                    this.m_collidedActorIdList.Add(actor.ActorId);
                    // OnHitCount counts every enemy touched, but only the first m_onHitCountMax
                    // are reported; OnHitFightActor lets the source read which one was hit.
                    if (this.OnHitCount < this.m_onHitCountMax)
                    {
                        this.OnHitFightActor = actor;
                        base.m_source.OnProcessEvent(this, ProcessEventType.OnHit, 0);
                    }
                    this.OnHitCount++;
                }
                base.OwnerActor.OnChargeMove(nextLocation.X);
                // Distance is speed per 1000 time units times elapsed time, truncated: speed 2000
                // over 33 gives 66. It ignores the owner's actual position, so a clamped
                // destination does not shorten the charge time.
                this.m_movedDistance += this.m_chargeSpeed * detalTime / 1000;
                if (this.m_movedDistance >= this.m_chargeDistance)
                {
                    this.m_moveEnd = true;
                    this.m_moveEndPassTime = 0;
                }
            }
            else if (this.m_startMove && this.m_moveEnd)
            {
                // With ticks of 100, the wait takes five ticks to reach 500 and the process ends
                // on the sixth.
                if (this.m_moveEndPassTime < ChargeEndDelay)
                {
                    this.m_moveEndPassTime += detalTime;
                }
                else
                {
                    this.OnEnd();
                    return false;
                }
            }
            return true;
        }

        internal virtual void SetupBeforeStart(int direction, int onHitCountMax, int chargeColisionRadius, int chargeDistance)
        {
            base.SetupBeforeStart(direction);
            this.m_onHitCountMax = onHitCountMax;
            this.m_chargeColisionRadius = chargeColisionRadius;
            this.m_chargeDistance = chargeDistance;
        }

        internal override void OnStart()
        {
            this.m_movedDistance = 0;
            this.m_chargeSpeed = LogicDataHelper.ConfigDataLoader.GetConfigableConst(ConfigableConstId.ConfigableConstId_ChargeSpeed).Value;
            this.m_xAbsMax = LogicDataHelper.ConfigDataLoader.GetConfigableConst(ConfigableConstId.ConfigableConstId_ChargeXMax).Value;
            // Start X plus direction times distance, clamped to plus or minus ChargeXMax: start
            // 300, direction -1, distance 2000 and max 1500 give -1500.
            this.m_chargeDestX = base.OwnerActor.CurrLocation.X + (base.m_direction * this.m_chargeDistance);
            this.m_chargeDestX = (this.m_chargeDestX > this.m_xAbsMax) ? this.m_xAbsMax : this.m_chargeDestX;
            this.m_chargeDestX = (this.m_chargeDestX < -this.m_xAbsMax) ? -this.m_xAbsMax : this.m_chargeDestX;
            this.m_collidedActorIdList.Clear();
            // The AI is notified and the destination fixed before base.OnStart loads the timeline
            // and tells the source the process started.
            this.m_ownerActor.AI.OnEnterProcessCharge();
            base.OnStart();
        }

        internal int OnHitCount { get; private set; }

        internal FightActor OnHitFightActor { get; private set; }
    }
}
