using System;
using System.IO;
using Quaterex.ProjectM.BattleSimulater.Process;

namespace Quaterex.ProjectM.BattleSimulater
{
    public static class BattleSimulaterManager
    {
        private static IProcessDataLoader s_processDataLoader;

        /// <summary>
        /// The skills' timelines; by default ProcessData.json of the ConfigData folder shipped next to
        /// the program, read at first use. A host sets another loader before the first cast.
        /// </summary>
        public static IProcessDataLoader ProcessDataLoader
        {
            get
            {
                if (s_processDataLoader == null)
                {
                    s_processDataLoader = new ProcessDataLoader(Path.Combine(AppContext.BaseDirectory, "ConfigData"));
                }
                return s_processDataLoader;
            }
            set { s_processDataLoader = value; }
        }
    }
}
