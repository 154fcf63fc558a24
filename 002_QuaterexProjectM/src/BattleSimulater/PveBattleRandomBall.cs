/*
 * Runs the timed colour orb that can appear during a PvE boss wave. PveBattleRandomBallContext is
 * ticked once per frame and counts down a random interval while the battle is in a boss wave past
 * its wave start delay; it then creates a PveBattleRandomBall. Each frame the orb may become
 * clickable, step its colour through the professions present in team 0, and expire. A click or
 * expiry ends the orb, asks the battle to add a skill ball of the current colour, and draws the
 * next interval. Timing constants are read once from config, and events go to the battle's
 * listener, whose exceptions are only logged.
 */
using Quaterex.ProjectM.Config;
using Quaterex.ProjectM.LogicData;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;

namespace Quaterex.ProjectM.BattleSimulater
{
    class PveBattleRandomBall
    {
        /// <summary>
        /// The timeline is measured from createTime: the orb becomes active after
        /// RandomBallTimeLengthBeforeActivation and ends at createTime +
        /// RandomBallDurationTimeLength. The colour index starts at 0, so Attacker is reported
        /// until the first change.
        /// </summary>
        public PveBattleRandomBall(int createTime, RandomInt random, PveBattle pveBattle)
        {
            m_createTime = createTime;
            m_lastChangeBallColorTime = createTime;
            m_random = random;       
            m_battle = pveBattle;
            m_currBallColorIndex = 0;
            m_ballEndTime = createTime + RandomBallDurationTimeLength;
        }

        public bool TickRandomBallActive(int currTime)
        {
            // Activation is one-way; once set, it stays true for the orb's life.
            if (m_isActive == false && currTime - m_createTime >= RandomBallTimeLengthBeforeActivation)
            {
                m_isActive = true;
            }
            return m_isActive;
        }

        public bool TickChangeColor(int currTime)
        {
            if (m_isActive == false)
            {
                return false;
            }
            else
            {
                // The first change comes one interval after creation, not after activation, so it
                // fires on the activation tick if the delay is at least the interval.
                if (m_lastChangeBallColorTime + RandomBallChangeColorInterval <= currTime)
                {
                    GetRandomBallColorDicFromBattleTeam(m_battle.GetTeamActorList(0));
                    m_lastChangeBallColorTime = currTime;
                    // Returns false when team 0 was empty, so no colour event is raised for an orb
                    // without a colour.
                    if (m_currBallColorIndex != -1)
                    {
                        return true;
                    }
                    return false;
                }
                return false;
            }

        }

        public bool TickRandomBallEnd(int currTime)
        {
            if (m_isActive == false)
            {
                return false;
            }
            // The end time counts from creation, so if the duration is shorter than the activation
            // delay, the orb ends on the tick it activates.
            return m_ballEndTime <= currTime;
        }

        /// <summary>
        /// This throws when the index is -1. Callers read it only after a change that returned
        /// true, or when an orb that HasColor ends.
        /// </summary>
        public ProfessionType CurrBallColor
        {
            get
            {
                return ColorList[m_currBallColorIndex];
            }
        }

        /// <summary>False once a colour change found team 0 empty (index -1).</summary>
        public bool HasColor
        {
            get
            {
                return m_currBallColorIndex != -1;
            }
        }

        public bool IsActive
        {
            get
            {
                return m_isActive;
            }
        }

        /// <summary>
        /// Advances cyclically through ColorList to the next profession held by some team-0 actor.
        /// With Defender and Shooter present, it goes from index 0 to 1, then to 3, then wraps past
        /// 0 back to 1. After an empty team has set -1, the search restarts at 0.
        /// </summary>
        private void GetRandomBallColorDicFromBattleTeam(List<FightActorNs.FightActor> teamInfo)
        {
            if (teamInfo.Count == 0)
            {
                m_currBallColorIndex = -1;
                return;
            }
            var tmpColorSet = new HashSet<ProfessionType>();
            foreach (var fightActor in teamInfo)
            {
                tmpColorSet.Add(fightActor.ProfessionType);
            }
            {

                // The loop ends only when some team-0 actor's profession is in ColorList.
                do
                {
                    //该活动规则只采用这种逻辑
                    m_currBallColorIndex = (m_currBallColorIndex + 1) % ColorList.Length;
                }
                while (tmpColorSet.Contains(ColorList[m_currBallColorIndex]) == false);
            }
        }

        private int m_createTime;
        private int m_lastChangeBallColorTime;
        private int m_currBallColorIndex;
        private int m_ballEndTime;
        private bool m_isActive;
        private RandomInt m_random;
        private PveBattle m_battle;
        /// <summary>
        /// The order of this array is the order in which colours cycle.
        /// </summary>
        private static ProfessionType[] ColorList =
        {
            ProfessionType.ProfessionType_Attacker,
            ProfessionType.ProfessionType_Defender,
            ProfessionType.ProfessionType_Healer,
            ProfessionType.ProfessionType_Shooter
        };
        #region config values
        /// <summary>
        /// Read once during type initialisation, so these values stay fixed for the process.
        /// </summary>
        private static int RandomBallChangeColorInterval = LogicDataHelper.ConfigDataLoader.GetConfigableConst(ConfigableConstId
            .ConfigableConstId_RandomBallChangeColorInterval).Value;
        private static int RandomBallDurationTimeLength = LogicDataHelper.ConfigDataLoader.GetConfigableConst(ConfigableConstId
            .ConfigableConstId_RandomBallDurationTimeLength).Value;
        private static int RandomBallTimeLengthBeforeActivation = LogicDataHelper.ConfigDataLoader.GetConfigableConst(ConfigableConstId
            .ConfigableConstId_RandomBallTimeLengthBeforeActivation).Value;
        #endregion
    }

    public class PveBattleRandomBallContext
    {
        public PveBattleRandomBallContext(PveBattle battle)
        {
            m_battle = battle;
            // The first orb waits a random interval drawn from the battle's shared RandomInt, from
            // RandomBallTimespanMin to RandomBallTimespanMax if Next(n) yields 0..n-1.
            m_nextRandomBallInterval = Random.Next(RandomBallTimespanMax - RandomBallTimespanMin + 1)
                    + RandomBallTimespanMin;
        }

        /// <summary>
        /// A throw from the bounds check surfaces as TypeInitializationException on the type's
        /// first use.
        /// </summary>
        static PveBattleRandomBallContext()
        {
            RandomBallTimespanMin = LogicDataHelper.ConfigDataLoader.GetConfigableConst(ConfigableConstId
            .ConfigableConstId_RandomBallTimespanMin).Value;
            RandomBallTimespanMax = LogicDataHelper.ConfigDataLoader.GetConfigableConst(ConfigableConstId
            .ConfigableConstId_RandomBallTimespanMax).Value;
            RandomBallDurationTimeLength = LogicDataHelper.ConfigDataLoader.GetConfigableConst(ConfigableConstId
            .ConfigableConstId_RandomBallDurationTimeLength).Value;
            CheckRandomBalllegality();
        }

        public virtual void TickFrame()
        {
            //处理随机球的逻辑帧, 统计各种事件
            if (m_currRandomBall != null)
            {
                // Within one frame the order is activate, change colour, then end, so an orb can
                // change colour and end on the same frame and end with the new colour.
                m_currRandomBall.TickRandomBallActive(CurrTime);
                if (m_currRandomBall.TickChangeColor(CurrTime))
                {
                    OnRandomBallChangeColor();
                }
                if (m_currRandomBall.TickRandomBallEnd(CurrTime))
                {
                    OnRandomBallEnd(false);
                }
            }
            else
            {
                //如果不是在boss波, 不出现; 如果不是波次结束角色不能移动的时候, 不出现
                if (m_battle.IsInBossWave() == false || m_battle.IsWaveStartDelayEnd() == false)
                {
                    return;
                }
                //倒计时不结束,不出现
                if ((m_nextRandomBallInterval -= m_battle.MsFrameTime) > 0)
                {
                    return;
                }
                // The orb shares the battle's RandomInt and reads team 0 from the battle.
                m_currRandomBall = new PveBattleRandomBall(CurrTime, m_battle.Random, m_battle);
                OnRandomBallStart();
            }
        }

        public virtual bool OnRandomBallClickedCmd()
        {
            // Only an active orb accepts a click, and the click always ends it as a grant, not as
            // a plain disappearance. The return value tells whether the click was taken.
            if (m_currRandomBall != null && m_currRandomBall.IsActive)
            {
                OnRandomBallEnd();
                return true;
            }
            return false;
        }

        protected virtual void OnRandomBallStart()
        {
            try
            {
                if (m_battle.Listener != null)
                {
                    m_battle.Listener.OnRandomBallStart();
                }
            }
            catch (Exception e)
            {
                Debug.WriteLine(e.ToString());
            }
        }

        protected virtual void OnRandomBallChangeColor()
        {
            try
            {
                if (m_battle.Listener != null)
                {
                    if (m_currRandomBall != null)
                    {
                        // Reached only after TickChangeColor returned true, so the colour index is
                        // not -1 here.
                        m_battle.Listener.OnRandomBallChangeColor(m_currRandomBall.CurrBallColor);
                    }
                }
            }
            catch (Exception e)
            {
                Debug.WriteLine(e.ToString());
            }
        }

        /// <summary>
        /// The default of false means the orb was clicked or timed out, and it grants a skill ball.
        /// Passing true only makes the orb disappear, as does an orb that has no colour.
        /// </summary>
        public virtual void OnRandomBallEnd(bool isDisappear = false)
        {
            if(m_currRandomBall == null)
            {
                return;
            }
            //计算下一次出现随机球的间隔
            m_nextRandomBallInterval = Random.Next(RandomBallTimespanMax - RandomBallTimespanMin + 1)
                    + RandomBallTimespanMin;
 
            //随机球的消失情况分为主动点击和倒计时结束
            if (isDisappear == false && m_currRandomBall.HasColor)
            {
                // AddRandomSkillBall returning false is passed to the listener as isSkillBallFull;
                // the orb still ends.
                bool addSkillBallFlag = m_battle.AddRandomSkillBall(m_currRandomBall.CurrBallColor);
                try
                {
                    if (m_battle.Listener != null)
                    {
                        m_battle.Listener.OnRandomBallEnd(m_currRandomBall.CurrBallColor,
                                isSkillBallFull: (addSkillBallFlag == false));
                    }
                }
                catch (Exception e)
                {
                    Debug.WriteLine(e.ToString());
                }
            }
            else //随机球消失处理
            {
                try
                {
                    if (m_battle.Listener != null)
                    {
                        m_battle.Listener.OnRandomBallDisappear();
                    }
                }
                catch (Exception e)
                {
                    Debug.WriteLine(e.ToString());
                }
            }
            // Cleared last so CurrBallColor stays readable in the listener calls above; the next
            // TickFrame then starts the countdown again.
            m_currRandomBall = null;
        }

        private static void CheckRandomBalllegality()
        {
            // Equal bounds are allowed and give a fixed interval.
            if (RandomBallTimespanMin > RandomBallTimespanMax)
            {
                throw new ProjectM.LogicData.ProjectMException("PveBattleRandomBall::CheckRandomBalllegality, RandomBallTimespanMax must be larger than RandomBallTimespanMin");
            }
        }
        PveBattleRandomBall m_currRandomBall;
        int m_nextRandomBallInterval;
        private PveBattle m_battle;
        /// <summary>
        /// Interval draws come from the battle's RandomInt, so they interleave with the battle's
        /// other draws.
        /// </summary>
        private RandomInt Random
        {
            get
            {
                return m_battle.Random;
            }
        }
        private int CurrTime
        {
            get
            {
                return m_battle.CurrTime;
            }
        }
        #region config values
        private static int RandomBallTimespanMin;
        private static int RandomBallTimespanMax;
        private static int RandomBallDurationTimeLength;
        #endregion
    }
}
