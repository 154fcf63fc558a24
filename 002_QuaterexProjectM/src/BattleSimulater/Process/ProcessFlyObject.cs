/*
 * Projectile process that uses no timeline. OnStart creates a FlyObject at the owner's position,
 * and each tick moves it along X and checks for one enemy collision. Each collision is reported to
 * the source as OnHit with a running hit index. The process ends when the hit cap is reached or
 * the projectile leaves the valid field. FlyObject keeps movement and collision memory and calls
 * back for each hit, while the process keeps the hit count and end state.
 */
using System.Collections.Generic;
using Quaterex.ProjectM.BattleSimulater.Buf;
using Quaterex.ProjectM.BattleSimulater.FightActorNs;
using Quaterex.ProjectM.Config;
using Quaterex.ProjectM.LogicData;

namespace Quaterex.ProjectM.BattleSimulater.Process
{
    public class ProcessFlyObject : ProcessIndependentBase
    {
        public class FlyObject
        {
            public ConfFlyObjectInfo ConfFlyObjectInfo { get; protected set; }
            public Vector2D CurrLocation { get; protected set; }
            public int Direction { get; protected set; }

            protected BattleBase m_battle;
            protected int m_targetTeamId;
            protected ProcessFlyObject m_process;
            /// <summary>
            /// Actors already hit or skipped; they are excluded from later collision queries, so
            /// each is hit at most once per projectile.
            /// </summary>
            protected List<ushort> m_collidedActorIdList = new List<ushort>();
            private bool m_collideInvisable;

            /// <summary>
            /// Throws InvalidConfIdException for an unknown fly object id; the target team is the
            /// owner's enemy team at construction.
            /// </summary>
            public FlyObject(ProcessFlyObject process, int flyObjectId, Vector2D location, int direction, bool collideInvisable = true)
            {
                this.m_process = process;

                ConfFlyObjectInfo = LogicDataHelper.ConfigDataLoader.GetFlyObjectInfo(flyObjectId);
                if (ConfFlyObjectInfo == null)
                {
                    throw new InvalidConfIdException("Invalid flyObjectId", flyObjectId);
                }

                CurrLocation = location;
                Direction = direction;

                this.m_battle = this.m_process.OwnerActor.Battle;
                this.m_targetTeamId = m_process.OwnerActor.EnemyTeamId;
                m_collideInvisable = collideInvisable;
            }

            public virtual void OnTick(int detalTime)
            {
                // Heads toward the field edge on its direction's side, Direction times
                // LocationXMax, at the configured speed.
                CurrLocation = Vector2D.InterpolateInX(CurrLocation, Direction*BattleFieldDefine.LocationXMax, ConfFlyObjectInfo.Speed, detalTime);
                FightActor collidedActor = m_battle.GetFirstActorInRadius(CurrLocation, ConfFlyObjectInfo.CollisionRadius, m_targetTeamId, false, m_collidedActorIdList);
                // When invisible actors are not collidable, they are added to the exclude list, so
                // they are passed through for good even if they become visible later.
                while (!m_collideInvisable && collidedActor != null && !collidedActor.IsVisible())
                {
                    m_collidedActorIdList.Add(collidedActor.ActorId);
                    collidedActor = m_battle.GetFirstActorInRadius(CurrLocation, ConfFlyObjectInfo.CollisionRadius, m_targetTeamId, false, m_collidedActorIdList);
                }

                // At most one collision is reported per tick.
                if (collidedActor != null)
                {
                    m_collidedActorIdList.Add(collidedActor.ActorId);
                    m_process.OnFlyObjectCollided(collidedActor);
                }
            }
        }

        protected int m_onHitCountMax;
        internal int OnHitCount { get; private set; }
        internal FightActor OnHitFightActor { get; private set; }
        internal FightBufPenetrateShoot PenetrateShootBuf { get; private set; }

        public int FlyObjectId { get; private set; }
        protected FlyObject m_flyObject;

        public FlyObject InsideFlyObject
        {
            get { return m_flyObject; }
        }

        private bool m_collideInvisable;
        private bool m_isEnded;

        internal ProcessFlyObject(FightActor ownerActor, ProcessSource source)
            : base(ownerActor, source)
        {
            this.m_processType = FightProcessType.FightProcessType_FlyObject;
            this.m_needProcessData = false;
        }

        internal virtual void SetupBeforeStart(int direction, int propertiesHitAdd, int attackFinal,
            int propertiesDamageAdd, int propertiesDamageMulti, int propertiesDamageMultiOnActiveSkill,
            int propertiesCriticalDamageMulti, bool isCritical, int onHitCountMax, FightBufPenetrateShoot buf, int flyObjectId, bool collideInvisable = true)
        {
            // The damage-related values go on to the base class; the rest are kept here.
            base.SetupBeforeStart(direction, propertiesHitAdd, attackFinal, propertiesDamageAdd, propertiesDamageMulti, propertiesDamageMultiOnActiveSkill, propertiesCriticalDamageMulti, isCritical);

            m_onHitCountMax = onHitCountMax;
            PenetrateShootBuf = buf;
            FlyObjectId = flyObjectId;
            this.m_collideInvisable = collideInvisable;
        }

        internal override void OnStart()
        {
            m_flyObject = new FlyObject(this, this.FlyObjectId, this.OwnerActor.CurrLocation, this.m_direction, this.m_collideInvisable);
            base.OnStart();
        }

        internal override bool OnTick(int detalTime)
        {
            if (m_isEnded || !base.OnTick(detalTime))
            {
                return false;
            }

            // The position checked is the one left by the previous tick, because the move happens
            // afterwards.
            if ( ! BattleFieldDefine.IsLocationValid( m_flyObject.CurrLocation, true ) )
            {
                OnEnd();
                return false;
            }

            // A hit that reaches the cap ends the process inside this tick.
            m_flyObject.OnTick(detalTime);
            return !m_isEnded;
        }

        /// <summary>
        /// The index sent with OnHit is the count before this hit, so hits are numbered 0, 1, 2,
        /// and with a cap of 3 the third hit ends the process. A cap of 0 or less still reports the
        /// first hit, then ends.
        /// </summary>
        protected virtual void OnFlyObjectCollided(FightActor actor)
        {
            OnHitFightActor = actor;
            m_source.OnProcessEvent(this, ProcessEventType.OnHit, OnHitCount);
            OnHitCount++;
            if (OnHitCount >= m_onHitCountMax)
            {
                // m_isEnded stops later OnTick calls from moving the projectile or calling OnEnd
                // again.
                m_isEnded = true;
                OnEnd();
            }
        }
    }
}
