/*
 * Casting-effect process whose timeline is looked up by an effect name given at construction, not
 * by the owner's animation name. OnStart always loads that timeline, whatever m_needProcessData
 * says, then resets time and notifies the source as the base does. Ticking and events are
 * inherited.
 */
using System;
using Quaterex.ProjectM.BattleSimulater.FightActorNs;
using Quaterex.ProjectM.Config;
using Quaterex.ProjectM.LogicData;
using Quaterex.ProjectM.BattleSimulater;

namespace Quaterex.ProjectM.BattleSimulater.Process
{
    class ProcessCastingEffect : ProcessBase
    {
        protected string m_effect;

        internal ProcessCastingEffect(FightActor ownerActor, ProcessSource source, string effect)
            : base(ownerActor, source)
        {
            this.m_processType = FightProcessType.FightProcessType_CastingEffect;
            this.m_effect = effect;
        }

        internal override void OnStart()
        {
            m_processData = BattleSimulaterManager.ProcessDataLoader.GetProcessData(m_effect, m_processType);
            if (m_processData == null)
            {
                throw new ProcessDataNotFoundException(string.Empty, this.m_effect, this.m_processType);
            }

            m_currTime = 0;
            m_lastTickTime = 0;
            m_source.OnProcessStart( this );
        }

        /// <summary>
        /// Rejects a timeline with no OnHit event by throwing ProjectMException.
        /// </summary>
        internal override void CheckProcessData()
        {
            if (this.m_processData.EventList.Count == 0 || !this.m_processData.EventList.Exists(elem => elem.EventType == ProcessEventType.OnHit))
            {
                throw new ProjectMException(string.Format("检查ProcessData错误，Type: ProcessCastingEffect, Reason: 该类型的ProcessData必须有类型为OnHit的event"));
            }
        }
    }
}
