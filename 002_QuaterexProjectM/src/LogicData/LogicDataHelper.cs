using System;
using System.IO;

namespace Quaterex.ProjectM.LogicData
{
    public static class LogicDataHelper
    {
        /// <summary>
        /// The config tables; by default the ConfigData folder shipped next to the program. A host
        /// sets another loader before the battle types first read their constants.
        /// </summary>
        public static ConfigDataLoader ConfigDataLoader { get; set; } =
            new ConfigDataLoader(Path.Combine(AppContext.BaseDirectory, "ConfigData"));
    }
}
