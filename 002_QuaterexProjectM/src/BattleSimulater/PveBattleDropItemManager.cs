/*
 * Decides which item each monster drops in a PvE level, either inside a running battle or
 * standalone from a seed. CalcDropItem first rolls how many normal and boss items drop and picks
 * each one by weight from the level config. It then shuffles the level's normal and boss wave
 * monsters and binds the items to them one per monster, in order. The result maps a wave monster
 * id to an item and is read per death (OnDropWaveItem, GetDropItemByMonsterInfo) or as a whole
 * (GetTotalDropItemList). All draws come from one RandomInt in a fixed order, so the same
 * RandomInt state and config give the same drops.
 */
using Quaterex.ProjectM.Config;
using Quaterex.ProjectM.LogicData;
using Quaterex.ProjectM.BattleSimulater.FightActorNs;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;

namespace Quaterex.ProjectM.BattleSimulater
{
    public class PveBattleDropItemManager
    {
        /// <summary>
        /// Sets nothing, so the config, Random and result containers must be assigned before
        /// CalcDropItem is called.
        /// </summary>
        public PveBattleDropItemManager()
        {

        }
        /// <summary>
        /// With a battle, it takes the battle's shared RandomInt and level config and loads the
        /// wave configs, skipping wave ids that have no config. With null, only the bonus and the
        /// empty result containers are set, and the static entry point fills in the rest itself.
        /// </summary>
        public PveBattleDropItemManager(PveBattle battle, int rewardBonus)
        {
            if (battle != null)
            {
                m_battle = battle;
                Random = battle.Random;
                ConfBattleInfo = battle.ConfBattleInfo;
                ConfPveLevelInfo = battle.ConfLevelInfo;
                //需要获得ConfBattleInfo后,才能初始化WaveList
                var battleInfo = LogicDataHelper.ConfigDataLoader.GetBattleInfo(ConfPveLevelInfo.BattleId);
                ConfWaveList = new List<ConfBattleWaveInfo>();
                battleInfo.WaveIdList.ForEach(elem =>
                {
                    var conf = LogicDataHelper.ConfigDataLoader.GetBattleWaveInfo(elem);
                    if (conf != null)
                    {
                        ConfWaveList.Add(conf);
                    }
                });

            }
            // RewardBonus is counted in ten-thousandths of an item; see CalcTotalDropItem.
            RewardBonus = rewardBonus;
            m_waveDropItemList = new Dictionary<int, KeyValuePair<ItemType, int>>();
            m_normalTotalDropItemList = new List<KeyValuePair<ItemType, int>>();
            m_bossTotalDropItemList = new List<KeyValuePair<ItemType, int>>();
        }

        #region 除战斗引擎外使用的静态接口
        //在没有战斗引擎的情况下,使用该方法来获得掉落结果
        //每次有对结果有影响的改动, 都需要修改该方法
        public static void GetPveBattleDropItemWithOutBattleSimulate(int randomSeed, int pveLevelId, 
            int rewardBonus, List<KeyValuePair<ItemType, int>> dropItemList)
        {
            var dropMgr = new PveBattleDropItemManager(null, rewardBonus);
            //获得随机种子
            dropMgr.Random = new RandomInt(randomSeed);
            //根据关卡Id获得关卡信息
            dropMgr.ConfPveLevelInfo = LogicDataHelper.ConfigDataLoader.GetPveLevelInfo(pveLevelId);
            if (dropMgr.ConfPveLevelInfo == null)
            {
                throw new InvalidConfIdException("Invalid pveLevelId", pveLevelId);
            }

            //根据关卡信息获得战斗信息
            dropMgr.ConfBattleInfo = LogicDataHelper.ConfigDataLoader.GetBattleInfo(dropMgr.ConfPveLevelInfo.BattleId);
            if (dropMgr.ConfBattleInfo == null)
            {
                throw new InvalidConfIdException("Invalid pveBattleId", dropMgr.ConfPveLevelInfo.BattleId);
            }

            //根据战斗信息获得每波怪物配置
            dropMgr.ConfWaveList = new List<ConfBattleWaveInfo>();
            // Unlike the battle constructor, a missing wave config throws here instead of being
            // skipped.
            foreach (var id in dropMgr.ConfBattleInfo.WaveIdList)
            {
                var conf = LogicDataHelper.ConfigDataLoader.GetBattleWaveInfo(id);
                if (conf == null)
                {
                    throw new InvalidConfIdException("Invalid waveId", id);
                }
                dropMgr.ConfWaveList.Add(conf);
            }

            //加载管理器
            dropMgr.m_waveDropItemList = new Dictionary<int, KeyValuePair<ItemType, int>>();
            dropMgr.m_normalTotalDropItemList = new List<KeyValuePair<ItemType, int>>();
            dropMgr.m_bossTotalDropItemList = new List<KeyValuePair<ItemType, int>>();

            //开始计算掉落物品
            dropMgr.CalcDropItem();
            //保存掉落物品
            dropMgr.GetTotalDropItemList(dropItemList);
        }
        #endregion

        /// <summary>
        /// Totals must exist before they can be bound to monsters. The draw sequence is fixed:
        /// counts, then item picks, then the normal shuffle, then the boss shuffle.
        /// </summary>
        public void CalcDropItem()
        {
            CalcTotalDropItem();
            CalcEachWaveDropItem();
        }

        //每次有怪物死亡, 调用该接口进行统计是否需要掉落的判断
        public void OnDropWaveItem(FightActor deadActor)
        {
            var actor = deadActor as MonsterFightActor;
            //死亡的conf在掉落物品列表中没有对应的怪时,不做处理
            if (m_battle != null && m_battle.Listener != null) 
            {
                if (m_waveDropItemList.ContainsKey(actor.MonsterWaveId))
                {
                    // A listener exception is written to debug output and swallowed, so the battle
                    // tick continues.
                    try
                    {
                        if (m_battle.Listener != null)
                        {
                            m_battle.Listener.OnWaveEndDropItem(actor, actor.IsBoss);
                        }
                    }
                    catch (Exception e)
                    {
                        Debug.WriteLine(e.ToString());
                    }
                }
            }
        }

        /// <summary>
        /// Returns the (item type, item id) bound to the dead monster's wave monster id, or null
        /// when that monster was given nothing.
        /// </summary>
        public KeyValuePair<ItemType, int>? GetDropItemByMonsterInfo(FightActor deadActor)
        {
            var actor = deadActor as MonsterFightActor;
            KeyValuePair<ItemType, int> keyPair;
            if (m_waveDropItemList.TryGetValue(actor.MonsterWaveId, out keyPair))
            {
                return keyPair;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Appends to targetList without clearing it. Items that found no monster, or that were
        /// ItemType_Invalid, are absent, so this can be fewer than the rolled count.
        /// </summary>
        public void GetTotalDropItemList(List<KeyValuePair<ItemType, int>> targetList)
        {
            foreach (var item in m_waveDropItemList)
            {
                targetList.Add(item.Value);
            }
        }

        private void CalcTotalDropItem()
        {
            //考虑掉落加成,计算掉落数量
            int dropMin = ((ConfPveLevelInfo.ItemDropMin * 10000) + RewardBonus) / 10000;
            int dropMax = ((ConfPveLevelInfo.ItemDropMax * 10000) + RewardBonus) / 10000;
            int bossDropMin = ((ConfPveLevelInfo.BossItemDropMin * 10000) + RewardBonus) / 10000;
            int bossDropMax = ((ConfPveLevelInfo.BossItemDropMax * 10000) + RewardBonus) / 10000;

            // If Next(n) yields 0..n-1, this picks a count from dropMin to dropMax inclusive; for
            // example, min 2 and max 4 call Next(3) and add 2. Both counts are drawn before any
            // item is picked.
            int normalDropCount = Random.Next(dropMax - dropMin + 1) + dropMin;
            int bossDropCount = Random.Next(bossDropMax - bossDropMin + 1) + bossDropMin;

            //掉落数量大于0,
            if (normalDropCount > 0)
            {
                //计算掉落物品权重数组对应的权重索引数组
                int totalWeight = 0;
                int[] weightArray = new int[ConfPveLevelInfo.ItemDropList.Count];
                for (int i = 0; i < ConfPveLevelInfo.ItemDropList.Count; ++i)
                {
                    int weight = ConfPveLevelInfo.ItemDropList[i].Weight;
                    totalWeight += weight;
                    // weightArray holds running sums: weights 3, 0, 5 give 3, 3, 8, with a total
                    // of 8.
                    weightArray[i] = totalWeight;
                }

                //如果所有权重
                if (totalWeight > 0)
                {
                    //在权重范围内随机
                    for (int i = 0; i < normalDropCount; ++i)
                    {
                        int weightValue = Random.Next(totalWeight);
                        // FindIndex returns the first running sum above the draw. With sums 3, 3,
                        // 8, draws 0–2 pick entry 0 and 3–7 pick entry 2, so a zero-weight entry
                        // is never chosen.
                        int resultIndex = Array.FindIndex(weightArray, elem =>
                        {
                            return elem > weightValue;
                        });
                        //掉落物进入结果列表
                        m_normalTotalDropItemList.Add(new KeyValuePair<ItemType, int>(ConfPveLevelInfo.ItemDropList[resultIndex].Type,
                                 ConfPveLevelInfo.ItemDropList[resultIndex].Id));
                    }
                }
            };

            // Boss items use the same cumulative-weight draw on BossItemDropList, after all normal
            // picks.
            if(bossDropCount > 0)
            {
                //计算掉落物品权重数组对应的权重索引数组
                int totalWeight = 0;
                int[] weightArray = new int[ConfPveLevelInfo.BossItemDropList.Count];
                for (int i = 0; i < ConfPveLevelInfo.BossItemDropList.Count; ++i)
                {
                    int weight = ConfPveLevelInfo.BossItemDropList[i].Weight;
                    totalWeight += weight;
                    weightArray[i] = totalWeight;
                }

                //如果所有权重
                if (totalWeight > 0)
                {
                    //在权重范围内随机
                    for (int i = 0; i < bossDropCount; ++i)
                    {
                        int weightValue = Random.Next(totalWeight);
                        int resultIndex = Array.FindIndex(weightArray, elem =>
                        {
                            return elem > weightValue;
                        });
                        //掉落物进入结果列表
                        m_bossTotalDropItemList.Add(new KeyValuePair<ItemType, int>(ConfPveLevelInfo.BossItemDropList[resultIndex].Type,
                                 ConfPveLevelInfo.BossItemDropList[resultIndex].Id));

                    }
                }
            };
        }

        /// <summary>
        /// Splits the level's wave monster ids into boss and normal lists in wave order and skips
        /// ids with no wave monster config. It then binds the normal totals to normal monsters and
        /// the boss totals to bosses.
        /// </summary>
        private void CalcEachWaveDropItem()
        {
            //get monster id list
            List<int> normalWaveMonsterList = new List<int>();
            List<int> bossWaveMonsterList = new List<int>();
            ConfWaveList.ForEach(wave =>
            {
                wave.WaveMonsterIdList.ForEach(waveMonsterId =>
                {
                    var waveMonsterInfo = LogicDataHelper.ConfigDataLoader.GetBattleWaveMonsterInfo(waveMonsterId);
                    if (waveMonsterInfo == null)
                    {
                        return;
                    }
                    // Only IsBoss equal to 1 counts as a boss; any other value is treated as
                    // normal.
                    if (waveMonsterInfo.IsBoss == 1)
                    {
                        bossWaveMonsterList.Add(waveMonsterId);
                    }
                    else
                    {
                        normalWaveMonsterList.Add(waveMonsterId);
                    }
                });
            });
            AllocateDropItemToMonsters(normalWaveMonsterList, m_normalTotalDropItemList);
            AllocateDropItemToMonsters(bossWaveMonsterList, m_bossTotalDropItemList);
        }

        private void AllocateDropItemToMonsters(List<int> waveMonsterList, List<KeyValuePair<ItemType, int>> dropItemList)
        {
            // With no monsters or no items, nothing is bound and no random draws are used.
            if (waveMonsterList.Count == 0 || dropItemList.Count == 0)
            {
                return;
            }

            //洗牌
            for (int i = waveMonsterList.Count - 1; i > 0; --i)
            {
                // Fisher–Yates shuffle from the end: each position i swaps with a random index in
                // 0..i, so any order of the monster list can come out.
                int swapIndex = Random.Next(i + 1);
                int tmp = waveMonsterList[swapIndex];
                waveMonsterList[swapIndex] = waveMonsterList[i];
                waveMonsterList[i] = tmp;
            }

            //完成物品与怪物的绑定
            for (int i = 0; i < dropItemList.Count; ++i)
            {
                // Items beyond the number of monsters are dropped; 5 items and 3 monsters bind
                // only the first 3.
                if (i < waveMonsterList.Count)
                {
                    // An ItemType_Invalid entry still uses up its monster slot, so that monster
                    // gets nothing.
                    if (dropItemList[i].Key != ItemType.ItemType_Invalid)
                    {
                        // Dictionary.Add throws ArgumentException if the id is already a key. That
                        // happens only when the same wave monster id was listed more than once and
                        // both copies received items.
                        m_waveDropItemList.Add(waveMonsterList[i], dropItemList[i]);
                    }

                }
            }
        }

        /// <summary>
        /// Final result, wave monster id to (item type, item id), filled only by
        /// AllocateDropItemToMonsters.
        /// </summary>
        private Dictionary<int, KeyValuePair<ItemType, int>> m_waveDropItemList;
        /// <summary>
        /// Rolled items in draw order, before they are bound to monsters.
        /// </summary>
        private List<KeyValuePair<ItemType, int>> m_normalTotalDropItemList;
        private List<KeyValuePair<ItemType, int>> m_bossTotalDropItemList;
        private PveBattle m_battle;

        /// <summary>
        /// Shared with the battle when built from one, so drop draws interleave with the battle's
        /// other draws.
        /// </summary>
        private RandomInt Random { get; set; }
        private int RewardBonus { get; set; }
        private ConfBattleInfo ConfBattleInfo { get; set; }
        private ConfPveLevelInfo ConfPveLevelInfo { get; set; }
        private List<ConfBattleWaveInfo> ConfWaveList { get; set; }

    }
}
