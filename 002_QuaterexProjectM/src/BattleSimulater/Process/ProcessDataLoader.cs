/*
 * Reads every process timeline from ProcessData.json in the given directory once, at construction,
 * into a map keyed first by animation or effect name and then by process type name. GetProcessData
 * throws ApplicationException when either key is missing.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Quaterex.ProjectM.Config;
using Newtonsoft.Json;

namespace Quaterex.ProjectM.BattleSimulater.Process
{
	public class ProcessDataLoader : IProcessDataLoader
	{
        private string _processDataPath;
		public ProcessDataLoader (string path)
		{
            _processDataPath = Path.Combine( path, "ProcessData.json" );

			// File and JSON errors propagate out of the constructor.
			string _processDataJsonText = File.ReadAllText( _processDataPath, Encoding.UTF8 );
            _processDataMap = JsonConvert.DeserializeObject<Dictionary<string, Dictionary<string, ProcessData>>>( _processDataJsonText );
		}

        private Dictionary<string, Dictionary<string, ProcessData>> _processDataMap;

        public ProcessData GetProcessData(string animationName, FightProcessType processType)
        {
            if ( ! _processDataMap.ContainsKey( animationName ) )
            {
                throw new ApplicationException( string.Format( "[错误] 无法获取animationName={0}对应的ProcessData", animationName ) );
            }

            // The inner key is the enum member name from ToString, so the JSON keys must match
            // those names exactly.
            if ( ! _processDataMap[ animationName ].ContainsKey( processType.ToString() ) )
            {
                throw new ApplicationException( string.Format( "[错误] 无法获取animationName={0}, processType={1}对应的ProcessData", animationName, processType.ToString() ) );
            }

            return _processDataMap[ animationName ][ processType.ToString() ];
        }
	}
}
