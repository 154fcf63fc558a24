/*
 * Cast-magic process that runs the base timeline under the CastMagic type; its CheckProcessData
 * throws ProjectMException unless the timeline has at least one OnHit event.
 */
using System;
using Quaterex.ProjectM.BattleSimulater.FightActorNs;
using Quaterex.ProjectM.Config;
using Quaterex.ProjectM.LogicData;
using Quaterex.ProjectM.BattleSimulater;

namespace Quaterex.ProjectM.BattleSimulater.Process
{
    public class ProcessCastMagic : ProcessBase
    {
        /// <summary>
        /// Only the process type differs from the base; start, tick and event handling are
        /// inherited.
        /// </summary>
        public ProcessCastMagic(FightActor ownerActor, ProcessSource source)
            : base(ownerActor, source)
        {
            this.m_processType = FightProcessType.FightProcessType_CastMagic;
        }

        internal override void CheckProcessData()
        {
            if (this.m_processData.EventList.Count == 0 || !this.m_processData.EventList.Exists(elem => elem.EventType == ProcessEventType.OnHit))
            {
                throw new ProjectMException(string.Format("检查ProcessData错误，Type: ProcessCastingEffect, Reason: 该类型的ProcessData必须有类型为OnHit的event"));
            }
        }
    }
}
