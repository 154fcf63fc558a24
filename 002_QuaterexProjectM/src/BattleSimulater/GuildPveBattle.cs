/*
 * Runs a guild PvE battle that resumes partway through a configured battle. Only waves from the
 * context's start wave onward are loaded, and first-wave monsters come back with the HP carried in
 * the context; those already at zero are never spawned. Each frame checks a configured time limit,
 * after which team 1 is marked the winner and the battle ends. Kills on team 1 collect drops,
 * which are handed to the context at the end. On battle end, the current wave, the HP left on each
 * monster of that wave and the progress in basis points are written back into the same context.
 */
using Quaterex.ProjectM.BattleSimulater;
using Quaterex.ProjectM.BattleSimulater.FightActorNs;
using Quaterex.ProjectM.Config;
using Quaterex.ProjectM.LogicData;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Quaterex.ProjectM.BattleSimulater
{
    public class GuildPveBattle : PveBattle
    {
        protected List<KeyValuePair<ItemType, int>> m_monsterDropItemList = new List<KeyValuePair<ItemType, int>>();

        /// <summary>
        /// Cache of the summed max HP per wave index in the full configured wave list, filled
        /// lazily by GetTotalMonstersHpByWaveIndex.
        /// </summary>
        private Dictionary<int, int> m_waveIndex2MonstersHpDict = new Dictionary<int, int>();

        /// <summary>
        /// Built once, on the first tick of wave index 0; a null value is what triggers that setup.
        /// Maps each surviving first-wave monster id to the start delay it is given after zero-HP
        /// monsters are dropped.
        /// </summary>
        private Dictionary<int, int> m_firstWaveMonsterId2StartDelayDict;

        /// <summary>
        /// Carried-over HP for each first-wave monster id, paired by position with
        /// StartWaveMonsterHpList.
        /// </summary>
        private Dictionary<int, int> m_firstWaveMonsterId2HpDict;

        public GuildPveBattleSimCtx SimCtx
        {
            get
            {
                return this.m_simCtx as GuildPveBattleSimCtx;
            }
        }

        /// <summary>
        /// The code treats int.MaxValue as the first carried HP entry as a marker that the start
        /// wave has not been damaged yet. OnBattleEnd then counts none of the start wave's HP as
        /// removed before this run. An empty list counts as not new.
        /// </summary>
        private bool m_IsNewPveLevel
        {
            get
            {
                return this.SimCtx.StartWaveMonsterHpList.Count != 0 && this.SimCtx.StartWaveMonsterHpList[0] == int.MaxValue;
            }
        }

        public GuildPveBattle(ulong instanceId, int msFrameTime, int randomSeed, int pveBattleLevel, GuildPveBattleSimCtx simCtx, IPveBattleListener listener, int pveLevelId, PlayerBattleTeamInfo playerTeam, bool useSimCtxInput = false, int rewardBonus = 0)
            : base(instanceId, msFrameTime, randomSeed, pveBattleLevel, simCtx, listener, pveLevelId, playerTeam, useSimCtxInput, rewardBonus)
        {
        }

        /// <summary>
        /// Loads waves in configured order, starting from the start wave id and skipping all
        /// earlier ones; if the start id is absent from the list, no wave is added. A wave id with
        /// no config throws InvalidConfIdException.
        /// </summary>
        protected override void OnInitBattleWaveInfo()
        {
            ConfBattleInfo battleInfo = LogicDataHelper.ConfigDataLoader.GetBattleInfo(this.SimCtx.PveBattleId);
            bool isStartWaveReached = false;
            foreach (int waveId in battleInfo.WaveIdList)
            {
                if (waveId == this.SimCtx.PveBattleStartWaveId)
                {
                    isStartWaveReached = true;
                }
                if (isStartWaveReached)
                {
                    ConfBattleWaveInfo battleWaveInfo = LogicDataHelper.ConfigDataLoader.GetBattleWaveInfo(waveId);
                    if (battleWaveInfo == null)
                    {
                        throw new InvalidConfIdException("Invalid waveId", waveId);
                    }
                    this.m_confWaveList.Add(battleWaveInfo);
                }
            }
        }

        /// <summary>
        /// Returns false when the base tick fails or the battle had already ended; otherwise true,
        /// including on the frame the time limit ends it.
        /// </summary>
        public override bool TickFrame()
        {
            if (!base.TickFrame())
            {
                return false;
            }
            if (this.IsBattleEnd)
            {
                return false;
            }
            // The configured fight time is multiplied by 1000 to compare it with CurrTime;
            // reaching it hands the win to team 1, the team this class spawns monsters on.
            if (base.CurrTime >= LogicDataHelper.ConfigDataLoader.GetConfigableConst(ConfigableConstId.ConfigableConstId_GuildInstanceFightTime).Value * 1000)
            {
                this.SimCtx.WinTeam = 1;
                this.IsBattleEnd = true;
            }
            // IsBattleEnd can only be set here through the time limit above, since an earlier end
            // already returned false, so OnBattleEnd runs once from this point.
            if (this.IsBattleEnd)
            {
                this.OnBattleEnd();
            }
            return true;
        }

        /// <summary>
        /// Wave index 0 gets custom spawning that applies carried-over HP; every later wave uses
        /// the base behaviour.
        /// </summary>
        protected override void TickMonsterEnterBattle()
        {
            if (base.m_currWaveIndex == 0)
            {
                if (this.m_firstWaveMonsterId2StartDelayDict == null)
                {
                    this.m_firstWaveMonsterId2HpDict = new Dictionary<int, int>();
                    // Assumes StartWaveMonsterHpList has at least one entry per monster id, in the
                    // same order; a repeated monster id makes Dictionary.Add throw.
                    for (int i = 0; i < base.m_currConfWaveInfo.WaveMonsterIdList.Count; i++)
                    {
                        this.m_firstWaveMonsterId2HpDict.Add(base.m_currConfWaveInfo.WaveMonsterIdList[i], this.SimCtx.StartWaveMonsterHpList[i]);
                    }

                    this.m_firstWaveMonsterId2StartDelayDict = new Dictionary<int, int>();
                    List<ConfBattleWaveMonsterInfo> originalMonsterInfoList = new List<ConfBattleWaveMonsterInfo>(base.m_currWaveMonsterInfoList);
                    // Both lists are walked from the end: zero-HP monsters are removed, and each
                    // survivor takes the next delay counted from the end of the original list, so
                    // survivors keep the latest delays. Example: delays 0, 1000 and 2000 for A, B
                    // and C, with B at 0 HP, give C 2000 and A 1000.
                    int delayIndex = originalMonsterInfoList.Count - 1;
                    for (int j = this.m_currWaveMonsterInfoList.Count - 1; j >= 0; j--)
                    {
                        ConfBattleWaveMonsterInfo confBattleWaveMonsterInfo = this.m_currWaveMonsterInfoList[j];
                        if (this.m_firstWaveMonsterId2HpDict[confBattleWaveMonsterInfo.WaveMonsterInfoId] == 0)
                        {
                            this.m_currWaveMonsterInfoList.RemoveAt(j);
                        }
                        else
                        {
                            this.m_firstWaveMonsterId2StartDelayDict.Add(confBattleWaveMonsterInfo.WaveMonsterInfoId, originalMonsterInfoList[delayIndex].StartDelay);
                            delayIndex--;
                        }
                    }
                }
                // Only the last remaining entry is examined each pass; once it is not yet due the
                // loop stops, so entries before it wait until it has entered.
                while (this.m_currWaveMonsterInfoList.Count != 0)
                {
                    int index = this.m_currWaveMonsterInfoList.Count - 1;
                    ConfBattleWaveMonsterInfo waveMonsterInfo = this.m_currWaveMonsterInfoList[index];
                    int enterTime = this.m_firstWaveMonsterId2StartDelayDict[waveMonsterInfo.WaveMonsterInfoId] + base.m_waveStartDelayEndTime;
                    if (!this.m_preEnterBattleFinished_currWaveMonsterInfoList.Contains(waveMonsterInfo))
                    {
                        // The pre-entry notice fires in the tick whose window holds enterTime
                        // minus the configured lead. A time already in the past is moved to the
                        // current time, so a late monster is still announced. Listener exceptions
                        // are logged and swallowed, and the monster is still marked as announced.
                        int preEnterTime = enterTime - LogicDataHelper.ConfigDataLoader.GetConfigableConst(ConfigableConstId.ConfigableConstId_MonsterPreEntryBattleTimespan).Value;
                        preEnterTime = ((preEnterTime < base.m_currTime) ? base.m_currTime : preEnterTime);
                        if (preEnterTime >= base.m_lastTickTime && preEnterTime <= base.m_currTime && base.Listener != null)
                        {
                            try
                            {
                                base.Listener.OnPveMonsterPreEnterBattle(waveMonsterInfo.StartLine);
                            }
                            catch (Exception ex)
                            {
                                Debug.WriteLine(ex.ToString());
                            }
                            this.m_preEnterBattleFinished_currWaveMonsterInfoList.Add(this.m_currWaveMonsterInfoList[index]);
                        }
                    }
                    if (enterTime > base.m_currTime)
                    {
                        break;
                    }
                    ConfMonsterInfo monsterInfo = LogicDataHelper.ConfigDataLoader.GetMonsterInfo(waveMonsterInfo.MonsterId);
                    // Monsters join team 1, and their HP is overwritten with the carried-over
                    // value before they are added at their start line.
                    MonsterFightActor monsterFightActor = FightActorFactory.CreateMonsterFightActor(this.AllocateActorId(), 1, this, monsterInfo, waveMonsterInfo, base.PveBattleLevel);
                    monsterFightActor.OnSpecifyMonsterCurrHP(this.m_firstWaveMonsterId2HpDict[monsterFightActor.MonsterWaveId]);
                    base.AddFightActor2Battle(monsterFightActor, 1, null, true, waveMonsterInfo.StartLine);
                    this.m_currWaveMonsterInfoList.RemoveAt(index);
                }
            }
            else
            {
                base.TickMonsterEnterBattle();
            }
        }

        /// <summary>
        /// Only deaths on team 1 are checked for drops; a null result from the drop manager adds
        /// nothing.
        /// </summary>
        public override void OnTeamMemberBeKill(FightActor deadActor, FightActor srcActor)
        {
            base.OnTeamMemberBeKill(deadActor, srcActor);
            if (deadActor.TeamId == 1)
            {
                KeyValuePair<ItemType, int>? dropItemByMonsterInfo = base.m_dropItemManager.GetDropItemByMonsterInfo(deadActor);
                if (dropItemByMonsterInfo != null)
                {
                    this.m_monsterDropItemList.Add(dropItemByMonsterInfo.Value);
                }
            }
        }

        /// <summary>
        /// Writes the outcome into the context; EndWaveMonsterHpList gets one entry per monster id
        /// of the current wave, in config order.
        /// </summary>
        protected override void OnBattleEnd()
        {
            base.OnBattleEnd();
            this.SimCtx.PveBattleEndWaveId = base.m_currConfWaveInfo.BattleWaveId;
            for (int i = 0; i < base.m_currConfWaveInfo.WaveMonsterIdList.Count; i++)
            {
                int waveMonsterId = base.m_currConfWaveInfo.WaveMonsterIdList[i];
                FightActor fightActor = base.m_battleTeams[1].m_fightActorList.Find((FightActor elem) => (elem as MonsterFightActor).MonsterWaveId == waveMonsterId);
                // A monster counts as dead if it is in the dead list, or if this is still the
                // start wave and it began the run at 0 HP. Those monsters were removed before
                // spawning and never became actors.
                bool isWaveMonsterDead = base.m_deadActorList.Exists((FightActor elem) => elem is MonsterFightActor && (elem as MonsterFightActor).MonsterWaveId == waveMonsterId) || (base.m_currConfWaveInfo.BattleWaveId == this.SimCtx.PveBattleStartWaveId && this.SimCtx.StartWaveMonsterHpList[i] == 0);
                if (fightActor != null)
                {
                    this.SimCtx.EndWaveMonsterHpList.Add(fightActor.CurrHP);
                }
                else
                {
                    if (isWaveMonsterDead)
                    {
                        this.SimCtx.EndWaveMonsterHpList.Add(0);
                    }
                    else
                    {
                        // A monster not yet spawned is reported at full HP, read from a temporary
                        // actor that also consumes an actor id.
                        ConfBattleWaveMonsterInfo battleWaveMonsterInfo = LogicDataHelper.ConfigDataLoader.GetBattleWaveMonsterInfo(waveMonsterId);
                        ConfMonsterInfo monsterInfo = LogicDataHelper.ConfigDataLoader.GetMonsterInfo(battleWaveMonsterInfo.MonsterId);
                        MonsterFightActor unspawnedMonster = FightActorFactory.CreateMonsterFightActor(this.AllocateActorId(), 1, this, monsterInfo, battleWaveMonsterInfo, base.PveBattleLevel);
                        this.SimCtx.EndWaveMonsterHpList.Add(unspawnedMonster.MaxHP);
                    }
                }
            }
            // CurrentRun is the 1-based position of the current wave in the full configured list.
            this.SimCtx.CurrentRun = 1 + base.m_confBattleInfo.WaveIdList.FindIndex((int elem) => elem == base.m_currConfWaveInfo.BattleWaveId);
            this.SimCtx.BattleEndTime = base.m_currTime;
            // Progress is measured over the whole battle, so every configured wave goes into the
            // total, not only the waves loaded for this run.
            int totalHp = 0;
            for (int j = 0; j < base.m_confBattleInfo.WaveIdList.Count; j++)
            {
                totalHp += this.GetTotalMonstersHpByWaveIndex(j);
            }

            int hpRemovedBeforeRun = 0;
            // hpRemovedBeforeRun is the HP already removed before this run began: every earlier
            // wave plus the damage taken on the start wave.
            int startWaveIndex = base.m_confBattleInfo.WaveIdList.FindIndex((int elem) => elem == this.SimCtx.PveBattleStartWaveId);
            for (int k = 0; k < startWaveIndex; k++)
            {
                hpRemovedBeforeRun += this.GetTotalMonstersHpByWaveIndex(k);
            }

            // For a new level the carried list holds the marker, so none of the start wave's HP
            // counts as removed before the run.
            if (!this.m_IsNewPveLevel)
            {
                hpRemovedBeforeRun += this.GetTotalMonstersHpByWaveIndex(startWaveIndex) - this.SimCtx.StartWaveMonsterHpList.Sum();
            }
            int hpRemoved = 0;
            int endWaveIndex = this.SimCtx.CurrentRun - 1;
            for (int l = 0; l < endWaveIndex; l++)
            {
                hpRemoved += this.GetTotalMonstersHpByWaveIndex(l);
            }
            // hpRemoved is the total HP removed so far; progress is in basis points, so for example
            // 3000 removed of 12000 gives 2500.
            hpRemoved += this.GetTotalMonstersHpByWaveIndex(endWaveIndex) - this.SimCtx.EndWaveMonsterHpList.Sum();
            // The multiplication is done in long to avoid int overflow; totalHp is assumed to be
            // non-zero.
            this.SimCtx.ProcessCurrent = (int)(hpRemoved * 10000L / totalHp);
            // Worked example with three waves of 4000 HP. Starting on the second wave with 3000
            // left gives 5000 removed before, or 4166. Ending on the third wave with 2500 left
            // gives 9500, or 7916, so ProcessAdd is 3750; the clamp keeps it from going below 0.
            int processBeforeRun = (int)(hpRemovedBeforeRun * 10000L / totalHp);
            this.SimCtx.ProcessAdd = Math.Max(this.SimCtx.ProcessCurrent - processBeforeRun, 0);
        }

        /// <summary>
        /// Hands over the drops gathered in OnTeamMemberBeKill by appending them to the context's
        /// list.
        /// </summary>
        protected override void GetTotalDropItemList()
        {
            this.SimCtx.DropItemList.AddRange(this.m_monsterDropItemList);
        }

        /// <summary>
        /// Sums the max HP of one wave's monsters by building a temporary actor for each, which
        /// consumes an actor id. The result is cached per index, so later calls skip the work. An
        /// index outside the wave list throws.
        /// </summary>
        protected int GetTotalMonstersHpByWaveIndex(int waveIndex)
        {
            int result;
            if (this.m_waveIndex2MonstersHpDict.TryGetValue(waveIndex, out result))
            {
                return result;
            }
            result = 0;
            ConfBattleWaveInfo battleWaveInfo = LogicDataHelper.ConfigDataLoader.GetBattleWaveInfo(base.m_confBattleInfo.WaveIdList[waveIndex]);
            foreach (int waveMonsterId in battleWaveInfo.WaveMonsterIdList)
            {
                ConfBattleWaveMonsterInfo battleWaveMonsterInfo = LogicDataHelper.ConfigDataLoader.GetBattleWaveMonsterInfo(waveMonsterId);
                ConfMonsterInfo monsterInfo = LogicDataHelper.ConfigDataLoader.GetMonsterInfo(battleWaveMonsterInfo.MonsterId);
                MonsterFightActor fightActor = FightActorFactory.CreateMonsterFightActor(this.AllocateActorId(), 1, this, monsterInfo, battleWaveMonsterInfo, base.PveBattleLevel);
                result += fightActor.MaxHP;
            }
            this.m_waveIndex2MonstersHpDict.Add(waveIndex, result);
            return result;
        }
    }
}
