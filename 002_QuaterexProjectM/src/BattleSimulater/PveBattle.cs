using System;
using System.Collections.Generic;
using System.Linq;
using Quaterex.ProjectM.Config;
using Quaterex.ProjectM.LogicData;
using Quaterex.ProjectM.BattleSimulater.Buf;
using Quaterex.ProjectM.BattleSimulater.FightActorNs;

namespace Quaterex.ProjectM.BattleSimulater
{
    /// <summary>
    /// The player team (team 0, on its grids) against the monster waves of a level (team 1, entering
    /// from the border). A wave starts after MonsterPreEntryBattleTimespan; each monster enters
    /// StartDelay ms later. Team 0 wins when the last wave is cleared, team 1 when the player team is
    /// gone. Drops are rolled first of all draws, then the random ball context is made; player
    /// skill balls come from random balls, one pool per profession.
    /// </summary>
    public class PveBattle : BattleBase
    {
        protected List<ConfBattleWaveInfo> m_confWaveList = new List<ConfBattleWaveInfo>();
        protected int m_currWaveIndex;
        protected ConfBattleWaveInfo m_currConfWaveInfo;
        /// <summary>Monsters of the wave not yet entered, the next due last.</summary>
        protected List<ConfBattleWaveMonsterInfo> m_currWaveMonsterInfoList = new List<ConfBattleWaveMonsterInfo>();
        protected List<ConfBattleWaveMonsterInfo> m_preEnterBattleFinished_currWaveMonsterInfoList = new List<ConfBattleWaveMonsterInfo>();
        protected int m_waveStartDelayEndTime;
        protected ConfBattleInfo m_confBattleInfo;
        protected PveBattleDropItemManager m_dropItemManager;
        protected PveBattleRandomBallContext m_randomBallCtx;
        private readonly PlayerBattleTeamInfo m_playerTeam;
        private readonly Dictionary<ProfessionType, int> m_skillBallCount = new Dictionary<ProfessionType, int>();
        private int m_inputCmdIndex;

        public PveBattle(ulong instanceId, int msFrameTime, int randomSeed, int pveBattleLevel, PveBattleSimCtx simCtx, IPveBattleListener listener,
            int pveLevelId, PlayerBattleTeamInfo playerTeam, bool useSimCtxInput = false, int rewardBonus = 0)
            : base(instanceId, msFrameTime, randomSeed, simCtx, listener)
        {
            PveBattleLevel = pveBattleLevel;
            m_playerTeam = playerTeam;
            UseSimCtxInput = useSimCtxInput;
            ConfLevelInfo = LogicDataHelper.ConfigDataLoader.GetPveLevelInfo(pveLevelId);
            if (ConfLevelInfo == null)
            {
                throw new InvalidConfIdException("Invalid pveLevelId", pveLevelId);
            }
            m_confBattleInfo = LogicDataHelper.ConfigDataLoader.GetBattleInfo(ConfLevelInfo.BattleId);
            if (m_confBattleInfo == null)
            {
                throw new InvalidConfIdException("Invalid pveBattleId", ConfLevelInfo.BattleId);
            }
            SimCtx.PveBattleId = ConfLevelInfo.BattleId;
            // The drop roll must take the first draws of Random, as
            // PveBattleDropItemManager.GetPveBattleDropItemWithOutBattleSimulate does.
            m_dropItemManager = new PveBattleDropItemManager(this, rewardBonus);
            m_dropItemManager.CalcDropItem();
            m_randomBallCtx = RandomballProcessFactory.CreateRandomBall(this);
        }

        public new PveBattleSimCtx SimCtx { get { return m_simCtx as PveBattleSimCtx; } }
        public new IPveBattleListener Listener { get { return m_listener as IPveBattleListener; } }
        public int PveBattleLevel { get; private set; }
        public ConfPveLevelInfo ConfLevelInfo { get; private set; }
        public ConfBattleInfo ConfBattleInfo { get { return m_confBattleInfo; } }
        /// <summary>Player actions come from SimCtx.InputCmdList, and player cards do not auto-cast.</summary>
        public bool UseSimCtxInput { get; private set; }

        public override FightActor.FightActorFsm CreateFightActorFsm(FightActor fightActor)
        {
            return new FightActor.FightActorFsm(fightActor, this);
        }

        public override FightActor.FightActorAIBase CreateCardFightActorAI(CardFightActor cardFightActor)
        {
            var id = cardFightActor.ProfessionType == ProfessionType.ProfessionType_Shooter ? ConfigableConstId.ConfigableConstId_CardFightActorPveAIShooter
                : cardFightActor.ProfessionType == ProfessionType.ProfessionType_Healer ? ConfigableConstId.ConfigableConstId_CardFightActorPveAIHealer
                : ConfigableConstId.ConfigableConstId_CardFightActorPveAIDefault;
            return FightActorAIFactory.CreateAI(cardFightActor, LogicDataHelper.ConfigDataLoader.GetConfigableConst(id).Value);
        }

        public override void OnBufEventAddSkillBallOnKill(FightBuf buf)
        {
            if (buf.OwnerActor != null && buf.OwnerActor.TeamId == 0)
            {
                AddRandomSkillBall(buf.OwnerActor.ProfessionType);
            }
        }

        /// <summary>Monsters cast without balls; a player card takes them from its profession's pool.</summary>
        public override bool DecreaseSkillBall(FightActor actor, int cost, bool isTest = false)
        {
            if (actor.TeamId != 0)
            {
                return true;
            }
            int count = GetSkillBallCount(actor.ProfessionType);
            if (count < cost)
            {
                return false;
            }
            if (!isTest)
            {
                m_skillBallCount[actor.ProfessionType] = count - cost;
            }
            return true;
        }

        /// <summary>One ball of the colour; false when that pool is full.</summary>
        public bool AddRandomSkillBall(ProfessionType color)
        {
            int count = GetSkillBallCount(color);
            if (count >= ConstDefine.PveSkillBallMax)
            {
                return false;
            }
            m_skillBallCount[color] = count + 1;
            return true;
        }

        public int GetSkillBallCount(ProfessionType color)
        {
            int count;
            m_skillBallCount.TryGetValue(color, out count);
            return count;
        }

        public bool IsWaveMonsterAllSent()
        {
            return m_currWaveMonsterInfoList.Count == 0;
        }

        public bool IsWaveStartDelayEnd()
        {
            return CurrTime >= m_waveStartDelayEndTime;
        }

        public bool IsInBossWave()
        {
            return m_currConfWaveInfo != null && m_currConfWaveInfo.WaveMonsterIdList.Exists(id => LogicDataHelper.ConfigDataLoader.GetBattleWaveMonsterInfo(id).IsBoss != 0);
        }

        /// <summary>The waves this battle fights, in order (all the battle's waves).</summary>
        protected virtual void OnInitBattleWaveInfo()
        {
            foreach (int waveId in m_confBattleInfo.WaveIdList)
            {
                var wave = LogicDataHelper.ConfigDataLoader.GetBattleWaveInfo(waveId);
                if (wave == null)
                {
                    throw new InvalidConfIdException("Invalid waveId", waveId);
                }
                m_confWaveList.Add(wave);
            }
        }

        protected override void OnBattleStart()
        {
            base.OnBattleStart();
            OnInitBattleWaveInfo();
            SetupPlayerTeamOnBattleStart(m_playerTeam, 0);
            StartWave(0);
        }

        protected void StartWave(int waveIndex)
        {
            m_currWaveIndex = waveIndex;
            m_currConfWaveInfo = m_confWaveList[waveIndex];
            m_currWaveMonsterInfoList = m_currConfWaveInfo.WaveMonsterIdList.Select(id =>
            {
                var info = LogicDataHelper.ConfigDataLoader.GetBattleWaveMonsterInfo(id);
                if (info == null)
                {
                    throw new InvalidConfIdException("Invalid waveMonsterId", id);
                }
                return info;
            }).OrderByDescending(info => info.StartDelay).ToList();
            m_preEnterBattleFinished_currWaveMonsterInfoList.Clear();
            m_waveStartDelayEndTime = CurrTime + LogicDataHelper.ConfigDataLoader.GetConfigableConst(ConfigableConstId.ConfigableConstId_MonsterPreEntryBattleTimespan).Value;
        }

        public override bool TickFrame()
        {
            if (!base.TickFrame())
            {
                return false;
            }
            if (IsBattleEnd)
            {
                return false;
            }
            if (m_battleTeams[0].m_fightActorList.Count == 0 && m_battleTeams[0].m_reinforcemetList.Count == 0)
            {
                SimCtx.WinTeam = 1;
                IsBattleEnd = true;
            }
            else if (IsWaveMonsterAllSent() && m_battleTeams[1].m_fightActorList.Count == 0)
            {
                if (m_currWaveIndex + 1 < m_confWaveList.Count)
                {
                    m_randomBallCtx.OnRandomBallEnd(true);
                    StartWave(m_currWaveIndex + 1);
                }
                else
                {
                    SimCtx.WinTeam = 0;
                    IsBattleEnd = true;
                }
            }
            if (IsBattleEnd)
            {
                OnBattleEnd();
            }
            return true;
        }

        protected override void PreTickActors()
        {
            TickSimCtxInput();
            TickMonsterEnterBattle();
            m_randomBallCtx.TickFrame();
        }

        /// <summary>
        /// Announces each monster MonsterPreEntryBattleTimespan before it is due (at once if that is
        /// past) and lets it in from the border of its StartLine when due.
        /// </summary>
        protected virtual void TickMonsterEnterBattle()
        {
            while (m_currWaveMonsterInfoList.Count != 0)
            {
                int index = m_currWaveMonsterInfoList.Count - 1;
                var info = m_currWaveMonsterInfoList[index];
                int enterTime = m_waveStartDelayEndTime + info.StartDelay;
                if (!m_preEnterBattleFinished_currWaveMonsterInfoList.Contains(info))
                {
                    int preEnterTime = Math.Max(enterTime - LogicDataHelper.ConfigDataLoader.GetConfigableConst(ConfigableConstId.ConfigableConstId_MonsterPreEntryBattleTimespan).Value, m_currTime);
                    if (preEnterTime >= m_lastTickTime && preEnterTime <= m_currTime)
                    {
                        m_preEnterBattleFinished_currWaveMonsterInfoList.Add(info);
                        try
                        {
                            Listener?.OnPveMonsterPreEnterBattle(info.StartLine);
                        }
                        catch (Exception e)
                        {
                            Debug.WriteLine(e.ToString());
                        }
                    }
                }
                if (enterTime > m_currTime)
                {
                    break;
                }
                var monsterInfo = LogicDataHelper.ConfigDataLoader.GetMonsterInfo(info.MonsterId);
                if (monsterInfo == null)
                {
                    throw new InvalidConfIdException("Invalid MonsterId", info.MonsterId);
                }
                var monster = FightActorFactory.CreateMonsterFightActor(AllocateActorId(), 1, this, monsterInfo, info, PveBattleLevel);
                AddFightActor2Battle(monster, 1, null, true, info.StartLine);
                m_currWaveMonsterInfoList.RemoveAt(index);
            }
        }

        /// <summary>Replays the recorded inputs that are due, in order.</summary>
        private void TickSimCtxInput()
        {
            var cmdList = SimCtx.InputCmdList;
            while (UseSimCtxInput && m_inputCmdIndex < cmdList.Count && cmdList[m_inputCmdIndex].InputTime <= m_currTime)
            {
                var cmd = cmdList[m_inputCmdIndex++];
                var actor = GetFightActorByActorId(cmd.SrcActor);
                switch (cmd.CmdType)
                {
                    case PlayerInputCmdType.PlayerInputCmdType_CastActiveSkill:
                        actor?.CastActiveSkillByInput();
                        break;
                    case PlayerInputCmdType.PlayerInputCmdType_Move2Grid:
                        if (actor != null)
                        {
                            MoveToGrid(actor, cmd.DestGridIndex);
                        }
                        break;
                    case PlayerInputCmdType.PlayerInputCmdType_ClickRandomBall:
                        m_randomBallCtx.OnRandomBallClickedCmd();
                        break;
                }
            }
        }

        /// <summary>Moves a player card to a grid of its side, exchanging places with its occupant.</summary>
        private void MoveToGrid(FightActor actor, Vector2D grid)
        {
            if (actor.TeamId != 0 || actor.BaseGridIndex == null || !BattleFieldDefine.IsGridInTeamSide(grid, 0))
            {
                return;
            }
            var oldGrid = actor.BaseGridIndex.Value;
            var occupant = GetFightActorOccupyGrid(grid);
            UnoccupyGrid(actor, oldGrid);
            actor.BaseGridIndex = grid;
            OccupyGrid(actor, grid);
            actor.OnMove2LocationCmd(BattleFieldDefine.GetLocationByGlobalGridIndex(grid.X, grid.Y));
            if (occupant != null && occupant != actor)
            {
                occupant.BaseGridIndex = oldGrid;
                OccupyGrid(occupant, oldGrid);
                occupant.OnMove2LocationCmd(BattleFieldDefine.GetLocationByGlobalGridIndex(oldGrid.X, oldGrid.Y));
            }
        }

        public override void OnTeamMemberBeKill(FightActor deadActor, FightActor srcActor)
        {
            base.OnTeamMemberBeKill(deadActor, srcActor);
            if (deadActor.TeamId == 1)
            {
                m_dropItemManager.OnDropWaveItem(deadActor);
            }
        }

        protected override void OnBattleEnd()
        {
            base.OnBattleEnd();
            GetTotalDropItemList();
        }

        /// <summary>A won battle takes every rolled drop.</summary>
        protected virtual void GetTotalDropItemList()
        {
            if (SimCtx.WinTeam == 0)
            {
                m_dropItemManager.GetTotalDropItemList(SimCtx.DropItemList);
            }
        }
    }
}
