/*
 * Base for a timed action run by a fight actor. OnStart loads the ProcessData timeline for the
 * owner's animation and process type (when m_needProcessData is set), resets the clock and
 * notifies the ProcessSource. Each OnTick then advances time, forwards timeline events to the
 * source, and ends the process once the end time passes. Subclasses set m_processType in their
 * constructor, and SetupBeforeStart is called before OnStart.
 */
using System;
using System.Linq;
using Quaterex.ProjectM.BattleSimulater;
using Quaterex.ProjectM.BattleSimulater.FightActorNs;
using Quaterex.ProjectM.Config;
using System.Resources;

namespace Quaterex.ProjectM.BattleSimulater.Process
{
    public class ProcessBase
    {
        public FightProcessType ProcessType { get { return m_processType; } }

        public FightActor OwnerActor { get { return m_ownerActor; } }

        public Skill.ActiveSkill SrcSkill { get { return m_source as Skill.ActiveSkill; } }

        internal FightActor TargetActor { get; set; }

        public int Direction { get { return m_direction; } }

        protected FightProcessType m_processType;
        protected FightActor m_ownerActor;
        protected ProcessSource m_source;
        protected int m_direction;
        protected bool m_isGlobal;
        protected ProcessData m_processData;
        protected int m_currTime;
        protected int m_lastTickTime;
        /// <summary>
        /// Subclasses without a timeline turn this off; OnTick then fires no events and never ends
        /// the process itself.
        /// </summary>
        protected bool m_needProcessData = true;

        internal ProcessBase( FightActor ownerActor, ProcessSource source )
        {
            this.m_ownerActor = ownerActor;
            this.m_source = source;
            this.m_processType = FightProcessType.FightProcessType_Invalid;
        }

        internal virtual void SetupBeforeStart(int direction)
        {
            this.m_direction = direction;
        }

        internal virtual void OnStart()
        {
            if (m_needProcessData)
            {
                this.m_processData = BattleSimulaterManager.ProcessDataLoader.GetProcessData(this.m_ownerActor.AnimationName, this.m_processType);
                if (this.m_processData == null)
                {
                    throw new ProcessDataNotFoundException(string.Empty, this.m_ownerActor.AnimationName, this.m_processType);
                }
            }

            this.m_currTime = 0;
            this.m_lastTickTime = 0;
            this.m_source.OnProcessStart(this);
        }

        /// <summary>
        /// Hook for subclasses to validate a loaded timeline; the base accepts any.
        /// </summary>
        internal virtual void CheckProcessData()
        {
        }

        internal FightActor GetOwnerActor()
        {
            return this.m_ownerActor;
        }

        /// <summary>
        /// Returns false once the process has finished by cancel or end; a dead owner cancels it
        /// unless it was marked global.
        /// </summary>
        internal virtual bool OnTick(int detalTime)
        {
            if (this.OwnerActor != null && this.OwnerActor.IsDead && !this.IsGlobal())
            {
                this.OnCancel();
                return false;
            }
            this.m_currTime += detalTime;
            if (this.m_processData != null)
            {
                foreach (ProcessDataEvent current in this.m_processData.EventList)
                {
                    // Each window runs from the last tick time up to, but not including, the new
                    // time, so an event fires once while time advances. An event at 0 fires in a
                    // first tick of 33, and one at 33 fires in the next tick.
                    if (current.Time >= this.m_lastTickTime && current.Time < this.m_currTime)
                    {
                        this.FireEvent(current);
                    }
                }
                // The end check uses the same window, and events in that window fire before OnEnd.
                if (this.m_processData.EndTime >= this.m_lastTickTime && this.m_processData.EndTime < this.m_currTime)
                {
                    this.OnEnd();
                    return false;
                }
            }
            this.m_lastTickTime = this.m_currTime;
            return true;
        }

        internal virtual void OnCancel()
        {
            this.m_source.OnProcessCancel(this);
        }

        internal virtual void OnEnd()
        {
            this.m_source.OnProcessEnd(this);
        }

        internal virtual void FireEvent(ProcessDataEvent Event)
        {
            this.m_source.OnProcessEvent(this, Event.EventType, Event.Index);
        }

        /// <summary>
        /// A global process keeps running after its owner dies.
        /// </summary>
        internal void SetGlobal()
        {
            this.m_isGlobal = true;
        }

        internal bool IsGlobal()
        {
            return this.m_isGlobal;
        }
    }
}
