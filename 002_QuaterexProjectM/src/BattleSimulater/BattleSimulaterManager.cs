using Quaterex.ProjectM.BattleSimulater.Process;

namespace Quaterex.ProjectM.BattleSimulater
{
    /// <summary>
    /// Process data for every battle; set once, before the first skill is cast
    /// (e.g. new ProcessDataLoader(configDataDir)).
    /// </summary>
    public static class BattleSimulaterManager
    {
        public static IProcessDataLoader ProcessDataLoader { get; set; }
    }
}
