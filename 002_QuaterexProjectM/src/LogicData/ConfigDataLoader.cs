/*
 * Loads configuration tables lazily from JSON files and answers lookups by key. Each public getter
 * hands Get a key selector; Get asks GetTable for that row type's dictionary and looks the id up
 * in it. GetTable builds the dictionary on the first call for a row type and caches it in
 * m_tables, so each file is read at most once per loader unless its load fails. Nothing is read in
 * the constructor, so a missing directory shows up only at the first lookup.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Newtonsoft.Json;
using Quaterex.ProjectM.Config;

namespace Quaterex.ProjectM.LogicData
{
    /// <summary>
    /// Reads each table on first use from dir/&lt;row type name&gt;.json, a JSON array of rows, and
    /// indexes it by PrimaryKey (constants by ID, strings by Key, professions by ProfessionType).
    /// A getter returns null for an unknown id.
    /// </summary>
    public class ConfigDataLoader
    {
        private readonly string m_dir;
        /// <summary>
        /// Maps a row type to its Dictionary&lt;TKey, T&gt;, stored as object because each table
        /// has its own key type. The cast in GetTable relies on every caller for one row type using
        /// the same key type; otherwise it throws InvalidCastException.
        /// </summary>
        private readonly Dictionary<Type, object> m_tables = new Dictionary<Type, object>();

        public ConfigDataLoader(string dir)
        {
            m_dir = dir;
        }

        private Dictionary<TKey, T> GetTable<TKey, T>(Func<T, TKey> key)
        {
            // The whole load runs under the lock, so two threads asking for the same table at once
            // read its file only once. A cached dictionary is never written again.
            lock (m_tables)
            {
                object table;
                if (!m_tables.TryGetValue(typeof(T), out table))
                {
                    // Example: for ConfBufInfo the path is dir/ConfBufInfo.json. A missing file or
                    // bad JSON throws here, before anything is cached, so the next call tries the
                    // load again.
                    string json = File.ReadAllText(Path.Combine(m_dir, typeof(T).Name + ".json"), Encoding.UTF8);
                    var rows = new Dictionary<TKey, T>();
                    foreach (T row in JsonConvert.DeserializeObject<List<T>>(json))
                    {
                        // Dictionary.Add throws ArgumentException on a duplicate key, so two rows
                        // with one key make the whole table load fail.
                        rows.Add(key(row), row);
                    }
                    table = rows;
                    m_tables.Add(typeof(T), table);
                }
                return (Dictionary<TKey, T>)table;
            }
        }

        private T Get<TKey, T>(TKey id, Func<T, TKey> key) where T : class
        {
            T row;
            // TryGetValue leaves row at its default, null, when the id is absent; a null string
            // key throws ArgumentNullException instead.
            GetTable(key).TryGetValue(id, out row);
            return row;
        }

        public ConfAIInfo GetAIInfo(int id) => Get(id, (ConfAIInfo r) => r.PrimaryKey);
        public ConfAvatarInfo GetAvatarInfo(int id) => Get(id, (ConfAvatarInfo r) => r.PrimaryKey);
        public ConfPropertiesGrowsTemplate GetPropertiesGrowsTemplate(int id) => Get(id, (ConfPropertiesGrowsTemplate r) => r.PrimaryKey);
        public ConfConfigableConst GetConfigableConst(ConfigableConstId id) => Get(id, (ConfConfigableConst r) => r.ID);
        public ConfCommonAnimationInfo GetCommonAnimationInfo(int id) => Get(id, (ConfCommonAnimationInfo r) => r.PrimaryKey);
        public ConfBufInfo GetBufInfo(int id) => Get(id, (ConfBufInfo r) => r.PrimaryKey);
        public ConfPassiveSkillInfo GetPassiveSkillInfo(int id) => Get(id, (ConfPassiveSkillInfo r) => r.PrimaryKey);
        public ConfActiveSkillInfo GetActiveSkillInfo(int id) => Get(id, (ConfActiveSkillInfo r) => r.PrimaryKey);
        public ConfBattleInfo GetBattleInfo(int id) => Get(id, (ConfBattleInfo r) => r.PrimaryKey);
        public ConfBattleWaveInfo GetBattleWaveInfo(int id) => Get(id, (ConfBattleWaveInfo r) => r.PrimaryKey);
        public ConfBattleWaveMonsterInfo GetBattleWaveMonsterInfo(int id) => Get(id, (ConfBattleWaveMonsterInfo r) => r.PrimaryKey);
        public ConfMonsterInfo GetMonsterInfo(int id) => Get(id, (ConfMonsterInfo r) => r.PrimaryKey);
        public ConfFlyObjectInfo GetFlyObjectInfo(int id) => Get(id, (ConfFlyObjectInfo r) => r.PrimaryKey);
        public ConfPveLevelInfo GetPveLevelInfo(int id) => Get(id, (ConfPveLevelInfo r) => r.PrimaryKey);
        public ConfCardInfo GetCardInfo(int id) => Get(id, (ConfCardInfo r) => r.PrimaryKey);
        public ConfCardProfessionInfo GetCardProfessionInfo(ProfessionType id) => Get(id, (ConfCardProfessionInfo r) => r.ProfessionType);
        public ConfCardPictureInfo GetCardPictureInfo(int id) => Get(id, (ConfCardPictureInfo r) => r.PrimaryKey);
        public ConfEquipInfo GetEquipInfo(int id) => Get(id, (ConfEquipInfo r) => r.PrimaryKey);
        public ConfKongfuInfo GetKongfuInfo(int id) => Get(id, (ConfKongfuInfo r) => r.PrimaryKey);
        public ConfItemInfo GetItemInfo(int id) => Get(id, (ConfItemInfo r) => r.PrimaryKey);
        public ConfFirstRechargeGiftBox GetFirstRechargeGiftBox(int id) => Get(id, (ConfFirstRechargeGiftBox r) => r.PrimaryKey);
        public ConfPveInstanceInfo GetPveInstanceInfo(int id) => Get(id, (ConfPveInstanceInfo r) => r.PrimaryKey);
        public ConfGuildInstanceLevelListInfo GetGuildInstanceLevelListInfo(int id) => Get(id, (ConfGuildInstanceLevelListInfo r) => r.PrimaryKey);
        public ConfGuildLevelInfo GetGuildLevelInfo(int level) => Get(level, (ConfGuildLevelInfo r) => r.PrimaryKey);

        /// <summary>Every dungeon row, in the order of the file.</summary>
        public List<ConfPveInstanceInfo> GetAllPveInstanceInfo()
        {
            // Copies the values into a new list, so callers may add or remove entries without
            // touching the cache; the row objects themselves are still shared.
            return new List<ConfPveInstanceInfo>(GetTable((ConfPveInstanceInfo r) => r.PrimaryKey).Values);
        }

        /// <summary>The row of the key; an absent key gives a row holding defaultValue.</summary>
        public ConfStringTableInfo GetStringTableInfo(string key, string defaultValue)
        {
            // The fallback row is built anew on each miss and is never added to the table.
            return Get(key, (ConfStringTableInfo r) => r.Key) ?? new ConfStringTableInfo { Key = key, Value = defaultValue };
        }
    }
}
