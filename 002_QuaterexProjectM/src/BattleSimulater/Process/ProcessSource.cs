using System;
using Quaterex.ProjectM.Config;

namespace Quaterex.ProjectM.BattleSimulater.Process
{
    public enum ProcessEventType
    {
        OnHit = 1,
    }

    /// <summary>
    /// What a process plays for (a skill, a buf): it hears the process start, its events, and its end
    /// or cancel.
    /// </summary>
    public abstract class ProcessSource
    {
        internal abstract void OnProcessStart(ProcessBase process);
        internal abstract void OnProcessEnd(ProcessBase process);
        internal abstract void OnProcessCancel(ProcessBase process);
        internal abstract void OnProcessEvent(ProcessBase process, ProcessEventType eventType, int index);
    }

    public interface IProcessDataLoader
    {
        ProcessData GetProcessData(string animationName, FightProcessType processType);
    }

    public class ProcessDataNotFoundException : Exception
    {
        public ProcessDataNotFoundException(string message, string animationName, FightProcessType processType)
            : base(string.IsNullOrEmpty(message) ? string.Format("No ProcessData for {0} / {1}", animationName, processType) : message)
        {
        }
    }
}
