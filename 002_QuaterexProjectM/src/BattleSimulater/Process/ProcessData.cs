/*
 * JSON shape of a process timeline: a named list of events, each with a time, type and index, plus
 * the time at which the process ends. Required.Always makes Json.NET throw when a field is
 * missing. The times are compared with the tick clock in ProcessBase.OnTick.
 */
namespace Quaterex.ProjectM.BattleSimulater.Process
{
    using Quaterex.ProjectM.BattleSimulater;
    using Quaterex.ProjectM.Config;
    using Newtonsoft.Json;
    using System;
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;

    public class ProcessDataEvent
    {
        [JsonProperty(Required=Required.Always)]
        public int Time;
        [JsonProperty(Required=Required.Always)]
        public ProcessEventType EventType;
        [JsonProperty(Required=Required.Always)]
        public int Index;
    }

    public class ProcessData
    {
        [JsonProperty(Required=Required.Always)]
        public string ProcessDataName;
        [JsonProperty(Required=Required.Always)]
        public int EndTime;
        [JsonProperty(Required=Required.Always)]
        public List<ProcessDataEvent> EventList;
    }
}
