using Quaterex.ProjectM.Config;
using Quaterex.ProjectM.BattleSimulater.FightActorNs;
using Quaterex.ProjectM.BattleSimulater.Buf.FightBufNs;

namespace Quaterex.ProjectM.BattleSimulater.Buf
{
    /// <summary>
    /// An effect on an actor from a skill hit, a passive skill or an entry: it adds to one property,
    /// sets a fight flag and deals damage each second, for TimeLength ms or the whole battle.
    /// </summary>
    public class FightBuf
    {
        protected int m_endTime;
        protected int m_nextDamageTime;

        protected FightBuf(ConfBufInfo conf, FightActor owner, FightActor srcActor)
        {
            ConfBufInfo = conf;
            OwnerActor = owner;
            SrcActor = srcActor;
        }

        public ConfBufInfo ConfBufInfo { get; private set; }
        public FightActor OwnerActor { get; private set; }
        /// <summary>Who attached it; credited with a kill by its damage.</summary>
        public FightActor SrcActor { get; private set; }

        internal static FightBuf Create(ConfBufInfo conf, FightActor owner, FightActor srcActor)
        {
            switch (conf.BufType)
            {
                case 1:
                    return new FightBufPenetrateShoot(conf, owner, srcActor);
                case 2:
                    return new FightBufAddSkillBallOnKill(conf, owner, srcActor);
                default:
                    return new FightBuf(conf, owner, srcActor);
            }
        }

        internal virtual void OnAttach(int currTime)
        {
            m_endTime = ConfBufInfo.TimeLength > 0 ? currTime + ConfBufInfo.TimeLength : 0;
            m_nextDamageTime = currTime + 1000;
        }

        /// <summary>Deals the damage due by currTime; false once the buf has run out.</summary>
        internal virtual bool OnTick(int currTime)
        {
            if (ConfBufInfo.DamagePerSecond > 0 && currTime >= m_nextDamageTime)
            {
                m_nextDamageTime += 1000;
                OwnerActor.OnBufDamage(this, ConfBufInfo.DamagePerSecond);
            }
            return m_endTime == 0 || currTime < m_endTime;
        }

        internal virtual int GetPropertiesAdd(PropertiesId propertiesId)
        {
            return ConfBufInfo.PropertiesId == propertiesId ? ConfBufInfo.PropertiesValue : 0;
        }

        internal virtual bool HasFightFlag(FightFlag flag)
        {
            return ConfBufInfo.FightFlag == flag;
        }

        /// <summary>The owner killed deadActor.</summary>
        internal virtual void OnOwnerKill(FightActor deadActor) { }

        /// <summary>A friend of the owner was killed by srcActor.</summary>
        internal virtual void OnFriendBeKill(FightActor srcActor, FightActor deadActor) { }
    }

    /// <summary>
    /// Lets the owner's shots go through Param more enemies; each hit after the first does
    /// PropertiesValue ten-thousandths of the damage.
    /// </summary>
    public class FightBufPenetrateShoot : FightBuf
    {
        internal FightBufPenetrateShoot(ConfBufInfo conf, FightActor owner, FightActor srcActor) : base(conf, owner, srcActor) { }

        public int ExtraHitCount { get { return ConfBufInfo.Param; } }

        internal int CalcPenetrateDamage(int damage)
        {
            return System.Math.Max((int)((long)damage * ConfBufInfo.PropertiesValue / 10000), 1);
        }

        internal override int GetPropertiesAdd(PropertiesId propertiesId)
        {
            return 0;
        }
    }
}

namespace Quaterex.ProjectM.BattleSimulater.Buf.FightBufNs
{
    /// <summary>Each kill by the owner grants it a skill ball (through the battle).</summary>
    public class FightBufAddSkillBallOnKill : FightBuf
    {
        internal FightBufAddSkillBallOnKill(ConfBufInfo conf, FightActor owner, FightActor srcActor) : base(conf, owner, srcActor) { }

        internal override void OnOwnerKill(FightActor deadActor)
        {
            OwnerActor.Battle.OnBufEventAddSkillBallOnKill(this);
        }
    }
}
