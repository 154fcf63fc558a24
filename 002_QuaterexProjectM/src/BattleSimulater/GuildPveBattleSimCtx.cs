/*
 * Keeps the guild PVE progress between runs: which wave starts the next fight, each monster's HP
 * at its start, and the wave and HPs at the end of the last fight. SerializeBattleCtxInfo writes
 * the progress as "startWave:hp,hp;endWave:hp,hp". InitBattleCtxFromSerializedInfo reads that text
 * back and sets up the next start. If every monster of the saved end wave is at 0 HP, the next
 * wave in the battle's list is loaded with Int32.MaxValue HP for each monster; otherwise the same
 * end wave resumes with its saved HPs. The damage, run and progress counters are not used here.
 */
using System;
using System.Collections.Generic;
using Quaterex.ProjectM.BattleSimulater.FightActorNs;
using Quaterex.ProjectM.LogicData;
using Quaterex.ProjectM.Config;
using Quaterex.ProjectM.BattleSimulater.Skill;
using Quaterex.ProjectM.BattleSimulater.ActiveSkillTricker.Condition;
using Quaterex.ProjectM.BattleSimulater.FightActorNs.AI;
using Quaterex.ProjectM.BattleSimulater.FightActorNs.AI.SearchNearestRule;

namespace Quaterex.ProjectM.BattleSimulater
{
    public class GuildPveBattleSimCtx : PveBattleSimCtx
    {
        public Int32 PveBattleStartWaveId = 0;
        public Int32 PveBattleEndWaveId = 0;
        public Int32 DamageValue = 0;
        public Int32 CurrentRun = 0;
        public Int32 ProcessAdd = 0;
        public Int32 ProcessCurrent = 0;
        public Int32 BattleEndTime = 0;

        /// <summary>
        /// One HP entry per monster, in the order of the wave's monster id list.
        /// </summary>
        public List<Int32> StartWaveMonsterHpList = new List<Int32>();
        public List<Int32> EndWaveMonsterHpList = new List<Int32>();

        public GuildPveBattleSimCtx() { }

        /// <summary>
        /// 返回的字符串格式： [startWaveId]:[monsterHp0],[monsterHp1],[monsterHp2];[endWaveId]:[monsterHp0],[monsterHp1],[monsterHp2]
        /// </summary>
        public string SerializeBattleCtxInfo()
        {
            // Each list is joined with commas and the trailing comma is removed. An empty list
            // leaves its part blank; for example, start wave 11 with HPs 100, 0 and 50 and an
            // empty end wave 12 gives "11:100,0,50;12:".
            string startResult = String.Empty;
            foreach (Int32 startMonsterHp in StartWaveMonsterHpList)
            {
                startResult += string.Format("{0},", startMonsterHp.ToString());
            }
            if (startResult.Length > 0)
            {
                startResult = startResult.Remove(startResult.Length - 1, 1);
            }

            string endResult = String.Empty;
            foreach (Int32 endMonsterHp in EndWaveMonsterHpList)
            {
                endResult += string.Format("{0},", endMonsterHp.ToString());
            }
            if (endResult.Length > 0)
            {
                endResult = endResult.Remove(endResult.Length - 1, 1);
            }

            return string.Format("{0}:{1};{2}:{3}", PveBattleStartWaveId.ToString(), startResult, PveBattleEndWaveId.ToString(), endResult);
        }

        /// <summary>
        /// info的格式： [startWaveId]:[monsterHp0],[monsterHp1],[monsterHp2];[endWaveId]:[monsterHp0],[monsterHp1],[monsterHp2]
        /// </summary>
        public void InitBattleCtxFromSerializedInfo(string info, ConfPveLevelInfo levelInfo)
        {
            // With no saved text, the run starts at the battle's first wave and every monster gets
            // Int32.MaxValue HP. Entries are appended to whatever StartWaveMonsterHpList already
            // holds.
            if (string.IsNullOrEmpty(info))
            {
                ConfBattleInfo battleInfo = LogicDataHelper.ConfigDataLoader.GetBattleInfo(levelInfo.BattleId);
                ConfBattleWaveInfo waveInfo = LogicDataHelper.ConfigDataLoader.GetBattleWaveInfo(battleInfo.WaveIdList[0]);
                PveBattleStartWaveId = waveInfo.BattleWaveId;
                foreach (Int32 startMonsterId in waveInfo.WaveMonsterIdList)
                {
                    StartWaveMonsterHpList.Add(Int32.MaxValue);
                }
            }
            else
            {
                // Only the end part after the semicolon is read; the saved start part plays no
                // role. For example, "11:100,0;12:0,0" means wave 12 was cleared, so the wave
                // after it starts next.
                string[] waveInfoArray = info.Split(';');
                string[] lastEndBattleCtxInfo = waveInfoArray[1].Split(':');

                //判断上一次对战血量是否为0，也就是上一波怪物是否被全部打死了，如果打死了，则返回下一波怪物id
                string[] endStartHpArray = lastEndBattleCtxInfo[1].Split(',');
                bool isLastEndMonsterDeath = true;
                foreach (var elem in endStartHpArray)
                {
                    if (Int32.Parse(elem) != 0)
                    {
                        isLastEndMonsterDeath = false;
                        break;
                    }
                }

                if (isLastEndMonsterDeath)
                {
                    //获取下一波怪物id
                    ConfBattleInfo battleInfo = LogicDataHelper.ConfigDataLoader.GetBattleInfo(levelInfo.BattleId);
                    // The next wave follows the saved end wave. If the end wave was the last one,
                    // or was not found (FindIndex returns -1 and +1 gives 0), the run restarts at
                    // the first wave.
                    Int32 nextWaveIndex = (battleInfo.WaveIdList.FindIndex(elem => { return elem == Int32.Parse(lastEndBattleCtxInfo[0]); }) + 1) % battleInfo.WaveIdList.Count;
                    PveBattleStartWaveId = battleInfo.WaveIdList[nextWaveIndex];
                    //获取下一波怪物信息
                    ConfBattleWaveInfo waveInfo = LogicDataHelper.ConfigDataLoader.GetBattleWaveInfo(PveBattleStartWaveId);

                    foreach (Int32 startMonsterId in waveInfo.WaveMonsterIdList)
                    {
                        StartWaveMonsterHpList.Add(Int32.MaxValue);
                    }
                }
                else
                {
                    // Some monster survived, so the same wave resumes with the saved HPs; for
                    // example, an end part of "12:0,40" gives start wave 12 with HPs 0 and 40.
                    PveBattleStartWaveId = Int32.Parse(lastEndBattleCtxInfo[0]);
                    foreach (string elem in endStartHpArray)
                    {
                        StartWaveMonsterHpList.Add(Int32.Parse(elem));
                    }
                }
            }//if string
        }
    }
}
