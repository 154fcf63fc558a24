/*
 * Holds the battle state and rules shared by every fighter; subclasses supply only config values,
 * skill ids and the AI. An actor is built in steps: the constructor stores ids, OnCreate builds
 * stats, FSM, skills and passive bufs, and OnEnterBattle places it. Each tick, OnTick updates
 * bufs, then processes, then the FSM. Commands go through the FSM's current state, and skills play
 * as processes kept in m_processList until they end or are cancelled. Stats are never stored: each
 * read adds the bufs' changes to the config value.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Quaterex.ProjectM.Config;
using Quaterex.ProjectM.LogicData;
using Quaterex.ProjectM.BattleSimulater.Buf;
using Quaterex.ProjectM.BattleSimulater.Process;
using Quaterex.ProjectM.BattleSimulater.Skill;

namespace Quaterex.ProjectM.BattleSimulater.FightActorNs
{
    /// <summary>
    /// A fighter on the field: stats from its config plus bufs, HP, location, an FSM that the AI
    /// drives, its skills (normal, active, shooter melee) and the processes they play.
    /// </summary>
    public abstract partial class FightActor
    {
        /// <summary>
        /// The owning battle, which supplies the time, random numbers, grids, team lists and
        /// listener.
        /// </summary>
        protected BattleBase m_battle;
        /// <summary>
        /// Null until OnCreate fills it through CreateAI, unless a subclass constructor has already
        /// set it.
        /// </summary>
        protected FightActorAIBase m_actorAI;
        /// <summary>
        /// Made and started in OnCreate; every command asks its CurrentState whether and how to
        /// act.
        /// </summary>
        protected FightActorFsm m_fsm;
        /// <summary>
        /// These skills may be null; the cast commands check for that before use.
        /// </summary>
        protected ActiveSkill m_normalAttackSkill;
        protected ActiveSkill m_activeSkill;
        protected ActiveSkill m_meleeActiveSkill4Shooter;
        /// <summary>The active skill being cast, while its processes play.</summary>
        protected ActiveSkill m_activeSkillCastiing;
        /// <summary>
        /// Target of normal attacks; set by the attack commands, and cleared on death, when the
        /// active skill is cast and by ClearMeleeAttackTarget.
        /// </summary>
        protected FightActor m_meleeAttackTarget;
        /// <summary>CurrTime of the last normal attack or heal; 0 = never.</summary>
        protected int m_lastNormalActiveSkillCastTime;
        /// <summary>
        /// Holds at most one buf per buf id, since AttachBuf removes an old one first; every stat
        /// read sums over this list.
        /// </summary>
        protected List<FightBuf> m_bufList = new List<FightBuf>();
        /// <summary>
        /// Playing processes: ticked in OnTick and dropped when their OnTick returns false, on
        /// OnSkillProcessEnd or on cancel.
        /// </summary>
        protected List<ProcessBase> m_processList = new List<ProcessBase>();

        /// <summary>
        /// Stores ids only; OnCreate must run before the actor is ticked or commanded, since m_fsm
        /// is null until then.
        /// </summary>
        protected FightActor(ushort actorId, int teamId, BattleBase battle)
        {
            ActorId = actorId;
            TeamId = teamId;
            m_battle = battle;
        }

        public ushort ActorId { get; private set; }
        public int TeamId { get; private set; }
        /// <summary>
        /// Teams are numbered 0 and 1 here: 0 gives 1 and 1 gives 0.
        /// </summary>
        public int EnemyTeamId { get { return 1 - TeamId; } }
        public BattleBase Battle { get { return m_battle; } }
        internal FightActorAIBase AI { get { return m_actorAI; } }
        /// <summary>
        /// Set only by LoseHP and never cleared, so a dead actor stays dead.
        /// </summary>
        public bool IsDead { get; private set; }
        public int CurrHP { get; protected set; }
        public int MaxHP { get; private set; }
        /// <summary>
        /// Multiplies in long so a large HP cannot overflow; e.g. 250 of 1000 gives 25, and a MaxHP
        /// of 0 gives 0.
        /// </summary>
        public int CurrHPPercent { get { return MaxHP > 0 ? (int)((long)CurrHP * 100 / MaxHP) : 0; } }
        public Vector2D CurrLocation { get; protected set; }
        public Vector2D? DestLocation { get; protected set; }
        public Vector2D? BaseGridIndex { get; internal set; }
        public Vector2D? ReserveChangeLineGrid { get; set; }
        public ActiveSkill ActiveSkill { get { return m_activeSkill; } }

        public abstract int GetNormalActiveSkillId();
        protected abstract int GetMeleeActiveSkillId4Shooter();
        protected abstract int GetActiveSkillId();
        protected abstract List<int> GetActivedPassiveSkillIdList();
        protected abstract int CalcPropertiesFromConf(PropertiesId propertiesId);
        protected abstract int CalcNormalAttackCD();
        protected abstract int CalcNormalHealCD();
        public abstract string Name { get; }
        public abstract ProfessionType ProfessionType { get; }
        /// <summary>Key of the actor's timelines in ProcessData.json.</summary>
        public abstract string AnimationName { get; }
        public abstract int CollisionRadius { get; }
        public abstract int SelectCollisionRadius { get; }

        /// <summary>AI of an actor whose subclass does not set one in its constructor.</summary>
        protected virtual FightActorAIBase CreateAI()
        {
            return null;
        }

        /// <summary>Skill power (ten-thousandths of attack); a source that is no skill hits at 100%.</summary>
        public virtual int GetSkillPower(ActiveSkill activeSkill)
        {
            return activeSkill == null ? 10000 : activeSkill.ConfActiveSkillInfo.SkillPower;
        }

        /// <summary>
        /// Melee reach multiplier in ten-thousandths; 10000 keeps the plain sum of the collision
        /// radii, and a subclass may return more.
        /// </summary>
        protected virtual int GetNormalMeleeAttackRangeMulti()
        {
            return 10000;
        }

        /// <summary>
        /// Builds stats, HP, FSM, skills, passive bufs and AI. Touches nothing in the battle, so a
        /// throw-away actor may be built just to read its MaxHP.
        /// </summary>
        internal void OnCreate()
        {
            MaxHP = CalcPropertiesFromConf(PropertiesId.PropertiesId_HP);
            CurrHP = MaxHP;
            m_fsm = m_battle.CreateFightActorFsm(this);
            m_fsm.OnStart();
            m_normalAttackSkill = ActiveSkill.Create(this, GetNormalActiveSkillId());
            m_activeSkill = ActiveSkill.Create(this, GetActiveSkillId());
            m_meleeActiveSkill4Shooter = ActiveSkill.Create(this, GetMeleeActiveSkillId4Shooter());
            var passiveSkillIds = GetActivedPassiveSkillIdList();
            if (passiveSkillIds != null)
            {
                foreach (int passiveSkillId in passiveSkillIds)
                {
                    var passiveSkill = LogicDataHelper.ConfigDataLoader.GetPassiveSkillInfo(passiveSkillId);
                    if (passiveSkill == null)
                    {
                        throw new InvalidConfIdException("Invalid PassiveSkillId", passiveSkillId);
                    }
                    passiveSkill.BufIdList.ForEach(bufId => AttachBuf(bufId, this));
                }
            }
            if (m_actorAI == null)
            {
                m_actorAI = CreateAI();
            }
        }

        /// <summary>
        /// Places the actor and occupies its grid if it has one. If the grid's location differs
        /// from the spawn point, the actor is sent walking to it. OnCreate must have run, since the
        /// AI is told last.
        /// </summary>
        internal virtual void OnEnterBattle(Vector2D location, Vector2D? baseGridIndex)
        {
            CurrLocation = location;
            if (baseGridIndex != null)
            {
                BaseGridIndex = baseGridIndex;
                m_battle.OccupyGrid(this, baseGridIndex.Value);
                var gridLocation = BattleFieldDefine.GetLocationByGlobalGridIndex(baseGridIndex.Value.X, baseGridIndex.Value.Y);
                if (gridLocation != location)
                {
                    OnMove2LocationCmd(gridLocation);
                }
            }
            m_actorAI.OnEnterBattle();
        }

        /// <summary>
        /// Releases the grid and any shooter reservations, cancels the cast and all processes, then
        /// tells the listener; a listener exception is caught and logged and does not stop the
        /// leave.
        /// </summary>
        internal virtual void OnLeaveBattle()
        {
            if (BaseGridIndex != null)
            {
                m_battle.UnoccupyGrid(this, BaseGridIndex.Value);
            }
            m_battle.ClearReserveGridByShooter(this);
            CancelSkillCasting();
            CancelProcesses();
            if (m_battle.Listener != null)
            {
                try
                {
                    m_battle.Listener.OnFightActorLeave(this);
                }
                catch (Exception e)
                {
                    Debug.WriteLine(e.ToString());
                }
            }
        }

        /// <summary>
        /// State None makes OnKnockBackCmd ignore the actor; OnLeaveReinforcement returns it to
        /// Idle.
        /// </summary>
        internal void OnEnterReinforcement()
        {
            m_fsm.GotoState(StateId.None);
        }

        internal void OnLeaveReinforcement()
        {
            m_fsm.GotoState(StateId.Idle);
        }

        internal void OnTick(int deltaMs)
        {
            if (IsDead)
            {
                return;
            }
            // Works on copies because a tick can change the lists; a buf whose OnTick returns
            // false has expired and is removed.
            foreach (var buf in m_bufList.ToArray())
            {
                if (!buf.OnTick(m_battle.CurrTime))
                {
                    m_bufList.Remove(buf);
                }
            }
            foreach (var process in m_processList.ToArray())
            {
                // Contains skips a process that an earlier one in this pass removed or cancelled,
                // so it is not ticked after its end.
                if (m_processList.Contains(process) && !process.OnTick(deltaMs))
                {
                    m_processList.Remove(process);
                }
            }
            // Checked again since the actor may have died during the buf or process ticks.
            if (!IsDead)
            {
                m_fsm.OnTick(deltaMs);
            }
        }

        #region properties
        /// <summary>
        /// Config value plus every buf's change, unclamped: attack 100 with bufs of +20 and -150
        /// gives -30, which CalcAttackFinal turns into 0.
        /// </summary>
        public int GetPropertiesById(PropertiesId propertiesId)
        {
            int value = CalcPropertiesFromConf(propertiesId);
            foreach (var buf in m_bufList)
            {
                value += buf.GetPropertiesAdd(propertiesId);
            }
            return value;
        }

        public int CalcAttackFinal()
        {
            return Math.Max(GetPropertiesById(PropertiesId.PropertiesId_Attack), 0);
        }

        public int CalcDefendFinal()
        {
            return Math.Max(GetPropertiesById(PropertiesId.PropertiesId_Defend), 0);
        }

        /// <summary>Move speed in units per second.</summary>
        public int CalcSpeedFinal()
        {
            // MoveSpeedMultiInit is in ten-thousandths and the result truncates: 15000 gives 1.5
            // times BaseMoveSpeed.
            return Math.Max(ConstDefine.BaseMoveSpeed * GetPropertiesById(PropertiesId.PropertiesId_MoveSpeedMultiInit) / 10000, 0);
        }

        /// <summary>A flag set by a buf, unless another buf sets its Ignore flag (Stun..Weak).</summary>
        public bool TestFightFlag(FightFlag flag)
        {
            if (!m_bufList.Exists(buf => buf.HasFightFlag(flag)))
            {
                return false;
            }
            // For the flags up to Weak, the ignore flag sits five places later in FightFlag, so a
            // set flag is cancelled while any buf carries that one; flags after Weak cannot be
            // ignored.
            return flag > FightFlag.FightFlag_Weak || !m_bufList.Exists(buf => buf.HasFightFlag(flag + 5));
        }

        public bool IsVisible()
        {
            return !TestFightFlag(FightFlag.FightFlag_Invisible);
        }

        internal bool RollCritical()
        {
            // Critical rate is in ten-thousandths: with a rate of 2500, draws below 2500 from
            // Next(10000) are critical.
            return m_battle.Random.Next(10000) < GetPropertiesById(PropertiesId.PropertiesId_CriticalRate);
        }

        public StateId GetCurrentStateId()
        {
            return m_fsm.CurrentState.StateId;
        }

        public int GetCurrentLine()
        {
            return BattleFieldDefine.GetLineIndexByLocationY(CurrLocation.Y);
        }

        public bool IsEnemy(FightActor actor)
        {
            return actor.TeamId != TeamId;
        }

        public bool IsFriend(FightActor actor)
        {
            return actor.TeamId == TeamId;
        }

        /// <summary>Touching circles, the reach scaled by the melee range multiplier unless ignored.</summary>
        public bool IsInRangOfMeleeAttack(FightActor target, bool ignoreRangeMulti)
        {
            // Compares squared distances in long, avoiding a square root and overflow; e.g. radii
            // 50 and 50 with a multiplier of 12000 reach 120, so a squared distance up to 14400 is
            // in range.
            long range = (long)(CollisionRadius + target.CollisionRadius) * (ignoreRangeMulti ? 10000 : GetNormalMeleeAttackRangeMulti()) / 10000;
            return Vector2D.DistancePow(CurrLocation, target.CurrLocation) <= range * range;
        }

        internal FightActor GetEnemyInMeleeRange()
        {
            // First enemy in team-list order that is alive, visible and within the scaled reach;
            // null if there is none.
            return m_battle.GetTeamActorList(EnemyTeamId).Find(elem => !elem.IsDead && elem.IsVisible() && IsInRangOfMeleeAttack(elem, false));
        }
        #endregion

        #region commands
        public void OnMove2LocationCmd(Vector2D location)
        {
            if (!IsDead)
            {
                // The current state decides how, or whether, to move.
                m_fsm.CurrentState.OnMove2LocationCmd(location);
            }
        }

        /// <summary>Chases the target until it is in melee range, then attacks it.</summary>
        public void OnAttack2ActorCmd(FightActor target)
        {
            if (!IsDead && target != null && m_fsm.CurrentState.IsCommandable)
            {
                // Moves toward where the target stands now; the stored target is what
                // OnCastNormalActiveSkillCmd later checks for reach.
                OnMove2LocationCmd(target.CurrLocation);
                m_meleeAttackTarget = target;
            }
        }

        /// <summary>Attacks the target from where the actor stands.</summary>
        protected void SetNormalMeleeAttackTarget(FightActor target)
        {
            if (!IsDead && m_fsm.CurrentState.IsCommandable)
            {
                m_meleeAttackTarget = target;
                // With no destination, the actor stays put in AttackingIdle.
                DestLocation = null;
                m_fsm.GotoState(StateId.AttackingIdle);
            }
        }

        public void ClearMeleeAttackTarget()
        {
            m_meleeAttackTarget = null;
        }

        /// <summary>
        /// Normal attack or heal; against a melee target in reach the shooter melee skill is used, and a
        /// healer without one does not strike.
        /// </summary>
        public bool OnCastNormalActiveSkillCmd()
        {
            if (IsDead || !m_fsm.CurrentState.IsCommandable)
            {
                return false;
            }
            var skill = m_normalAttackSkill;
            var target = m_meleeAttackTarget;
            // Only a live target within the scaled reach counts; otherwise the skill is cast with
            // no target.
            if (target != null && !target.IsDead && IsInRangOfMeleeAttack(target, false))
            {
                // A shooter's melee skill wins. Without one, the normal skill is used unless it
                // heals; in that case nothing is cast and false is returned.
                skill = m_meleeActiveSkill4Shooter ?? (skill != null && skill.IsHeal ? null : skill);
            }
            else
            {
                target = null;
            }
            if (skill == null || !skill.Cast(target))
            {
                return false;
            }
            // Recorded only on a successful cast.
            m_lastNormalActiveSkillCastTime = m_battle.CurrTime;
            return true;
        }

        /// <summary>Casts the active skill if it has targets and the battle grants its skill balls.</summary>
        protected bool OnCastActiveSkillCmd()
        {
            if (IsDead || m_activeSkill == null || m_activeSkillCastiing != null || !m_fsm.CurrentState.IsCommandable)
            {
                return false;
            }
            // Targets are checked before skill balls are taken, so a cast with no targets costs
            // nothing; DecreaseSkillBall may also refuse.
            if (!m_activeSkill.TargetCtxx.CheckHasTarget(true) || !m_battle.DecreaseSkillBall(this, m_activeSkill.Cost))
            {
                return false;
            }
            m_battle.IsActiveSkillCastingInCurrTick = true;
            m_activeSkillCastiing = m_activeSkill;
            m_meleeAttackTarget = null;
            DestLocation = null;
            // State and field are set before Cast runs. The cast ends in OnSkillProcessEnd once no
            // process of this skill is left, or in CancelSkillCasting.
            m_fsm.GotoState(StateId.CastingSkill);
            m_activeSkill.Cast(null);
            return true;
        }

        public void CancelSkillCasting()
        {
            var skill = m_activeSkillCastiing;
            if (skill == null)
            {
                return;
            }
            // Cleared first, so OnSkillProcessEnd reached from OnCancel sees no cast under way and
            // leaves the state alone.
            m_activeSkillCastiing = null;
            foreach (var process in m_processList.ToArray())
            {
                // Only this skill's processes are cancelled; other processes keep playing.
                if (process.SrcSkill == skill)
                {
                    m_processList.Remove(process);
                    process.OnCancel();
                }
            }
            // Goes back to Idle only if the actor is still casting, so any other state entered
            // meanwhile is kept.
            if (m_fsm.CurrentState.StateId == StateId.CastingSkill)
            {
                m_fsm.GotoState(StateId.Idle);
            }
        }

        /// <summary>Pushed along X to destX (a charge hit); the AI hears it on entering KnockBack.</summary>
        internal void OnKnockBackCmd(int destX)
        {
            // Dead actors and actors in state None, such as reinforcements, are not pushed.
            if (IsDead || m_fsm.CurrentState.StateId == StateId.None)
            {
                return;
            }
            CancelSkillCasting();
            // Clamped to the field: with MaxGridLocationX 1000, 1500 becomes 999 and -2000 becomes
            // -1000; Y stays the same.
            destX = Math.Max(Math.Min(destX, BattleFieldDefine.MaxGridLocationX - 1), -BattleFieldDefine.MaxGridLocationX);
            DestLocation = new Vector2D(destX, CurrLocation.Y);
            m_fsm.GotoState(StateId.KnockBack);
        }

        internal void OnChargeMove(int x)
        {
            // Sets X directly without going through the FSM; Y is kept.
            CurrLocation = new Vector2D(x, CurrLocation.Y);
        }
        #endregion

        #region processes
        internal void AddProcess(ProcessBase process)
        {
            m_processList.Add(process);
        }

        /// <summary>A skill process ended or was cancelled; the cast is over when none of it is left.</summary>
        internal void OnSkillProcessEnd(ActiveSkill skill, ProcessBase process)
        {
            // Removed first, so the check below sees only the skill's other processes.
            m_processList.Remove(process);
            if (skill == m_activeSkillCastiing && !m_processList.Exists(p => p.SrcSkill == skill))
            {
                m_activeSkillCastiing = null;
                if (m_fsm.CurrentState.StateId == StateId.CastingSkill)
                {
                    m_fsm.GotoState(StateId.Idle);
                }
            }
        }

        private void CancelProcesses()
        {
            // Each process is removed before its OnCancel, so code run from OnCancel no longer
            // finds it in the list.
            foreach (var process in m_processList.ToArray())
            {
                m_processList.Remove(process);
                process.OnCancel();
            }
        }
        #endregion

        #region hits, bufs and death
        /// <summary>Applies a skill's damage to this actor.</summary>
        internal void OnDamage(FightActor srcActor, ProcessSource source, int damage, bool isCritical)
        {
            // Zero or negative damage, and any hit on a dead actor, is dropped before OnHit.
            if (!IsDead && damage > 0)
            {
                OnHit(srcActor, source, damage, isCritical);
            }
        }

        internal void OnBufDamage(FightBuf buf, int damage)
        {
            if (!IsDead && damage > 0)
            {
                OnHitByBuf(buf, damage);
            }
        }

        internal void OnHeal(int hp)
        {
            if (!IsDead)
            {
                // Capped at MaxHP: 900 of 1000 healed by 250 ends at 1000.
                CurrHP = Math.Min(CurrHP + hp, MaxHP);
            }
        }

        /// <summary>
        /// Subclasses may override this to change what a hit does; the base just loses HP.
        /// </summary>
        protected virtual void OnHit(FightActor srcActor, ProcessSource source, int damage, bool isCritical)
        {
            LoseHP(damage, srcActor);
        }

        protected virtual void OnHitByBuf(FightBuf buf, int damage)
        {
            LoseHP(damage, buf.SrcActor);
        }

        private void LoseHP(int damage, FightActor srcActor)
        {
            // Floored at 0: an actor with 30 HP hit for 50 ends at 0 and dies; the early return
            // leaves a survivor's state untouched.
            CurrHP = Math.Max(CurrHP - damage, 0);
            if (CurrHP > 0)
            {
                return;
            }
            // The dead actor stays listed until BattleBase.TickActorDead removes it.
            IsDead = true;
            // IsDead is already set, so hits and heals triggered by the cleanup below are ignored.
            // The cast and processes end, the FSM goes to None, and the battle hears of the kill
            // before the killer's bufs do.
            CancelSkillCasting();
            CancelProcesses();
            m_meleeAttackTarget = null;
            m_fsm.GotoState(StateId.None);
            m_battle.OnTeamMemberBeKill(this, srcActor);
            if (srcActor != null && srcActor != this && !srcActor.IsDead)
            {
                // Only a living actor other than the dead one gets OnOwnerKill, walked over a copy
                // of its buf list.
                srcActor.m_bufList.ToList().ForEach(buf => buf.OnOwnerKill(this));
            }
        }

        internal void OnProcessEventOnAttachBuf(FightActor srcActor, ProcessBase process, int bufId)
        {
            // The process is not used; the buf's source is srcActor.
            AttachBuf(bufId, srcActor);
        }

        /// <summary>Attaches a buf, replacing one of the same id.</summary>
        internal void AttachBuf(int bufId, FightActor srcActor)
        {
            // An unknown id throws before any existing buf is touched.
            var conf = LogicDataHelper.ConfigDataLoader.GetBufInfo(bufId);
            if (conf == null)
            {
                throw new InvalidConfIdException("Invalid BufId", bufId);
            }
            // The old buf is dropped with no callback; the new one starts at the battle's current
            // time.
            m_bufList.RemoveAll(buf => buf.ConfBufInfo.PrimaryKey == bufId);
            var newBuf = FightBuf.Create(conf, this, srcActor);
            newBuf.OnAttach(m_battle.CurrTime);
            m_bufList.Add(newBuf);
        }

        internal T GetBuf<T>() where T : FightBuf
        {
            // First buf of type T, or null when there is none.
            return m_bufList.OfType<T>().FirstOrDefault();
        }

        public void FireEventOnFriendBeKill(FightActor srcActor, FightActor deadActor)
        {
            // Each buf hears of the friend's death; a copy is walked so the bufs may change the
            // list.
            m_bufList.ToList().ForEach(buf => buf.OnFriendBeKill(srcActor, deadActor));
        }
        #endregion
    }
}
