/*
 * Runs a two-team PvP card battle on top of BattleBase. It picks a profession-based AI for each
 * card actor, checks every frame whether the battle is over, and hands out skill balls on a random
 * schedule fixed at battle start. OnBattleStart gives every actor in the fight and reinforcement
 * lists a PvpActorCtx whose sorted ball times are drawn once. Each frame then advances those
 * per-actor clocks in whole seconds and grants the balls that are due. Actors spend balls through
 * DecreaseSkillBall, and a shared AI grid (three cells per battlefield grid on each axis) records
 * which actor holds each cell for the targeting queries.
 */
using System;
using System.Text;
using System.Collections.Generic;

using Quaterex.ProjectM.Config;
using Quaterex.ProjectM.LogicData;
using Quaterex.ProjectM.BattleSimulater.FightActorNs;
using Quaterex.ProjectM.BattleSimulater.Buf;
using Quaterex.ProjectM.BattleSimulater.Buf.FightBufNs;

namespace Quaterex.ProjectM.BattleSimulater
{
	public class PvpBattle : BattleBase
	{
		/// <summary>
		/// Battle time, in milliseconds, up to which skill balls have been handed out;
		/// TickSkillBall moves it forward by at most 1000 per call.
		/// </summary>
		private Int32 m_lastTickSkillBallTime;
		private StringBuilder builder = new StringBuilder(string.Empty);
		/// <summary>
		/// Indexed by team id, so slot 0 is team0 and slot 1 is team1, the same ids used for
		/// m_battleTeams.
		/// </summary>
		private PlayerBattleTeamInfo[] m_playerBattleTeamInfoList = new PlayerBattleTeamInfo[2];
		/// <summary>
		/// Keyed by actor id. An entry is added for every fight and reinforcement actor in
		/// OnBattleStart, and TickSkillBall looks it up for each fighting actor.
		/// </summary>
		private Dictionary<Int32, PvpActorCtx> m_actorId2PvpCtxDict = new Dictionary<Int32, PvpActorCtx>();
		/// <summary>
		/// Holds the AI cell occupancy that the grid queries below read and write.
		/// </summary>
		private PvpAICtx m_aiCtx = new PvpAICtx();
		
		public PvpBattle(ulong instanceId, Int32 msFrameTime, Int32 randomSeed, PvpBattleSimCtx simCtx, IPvpBattleListener listener, PlayerBattleTeamInfo team0, PlayerBattleTeamInfo team1)
			: base(instanceId, msFrameTime, randomSeed, simCtx, listener)
		{
			m_playerBattleTeamInfoList[0] = team0;
			m_playerBattleTeamInfoList[1] = team1;
		}

		/// <summary>
		/// The `as` cast yields null if the base context is not a PvpBattleSimCtx.
		/// </summary>
		public PvpBattleSimCtx SimCtx
		{
			get 
			{
				return m_simCtx as PvpBattleSimCtx;
			}
		}

		/// <summary>
		/// Yields null when no listener was given or it is not an IPvpBattleListener, which is why
		/// every call site checks for null.
		/// </summary>
		public IPvpBattleListener Listener
		{
			get 
			{
				return m_listener as IPvpBattleListener;
			}
		}

		public override bool HasBaseGridLogic()
		{
			return false;
		}

		/// <summary>
		/// Every fight actor in this battle gets the PvP state machine, which is given this battle
		/// so it can reach the grid and targeting helpers.
		/// </summary>
		public override FightActor.FightActorFsm CreateFightActorFsm(FightActor fightActor)
		{
			return new PvpCardFightActor.PvpFightActorFsm(fightActor, this);
		}

		public override FightActor.FightActorAIBase CreateCardFightActorAI(CardFightActor cardFightActor)
		{
			return FightActorAIFactory.CreateAI(cardFightActor,GetCardFactorAIInfoId(cardFightActor));
		}

		/// <summary>
		/// Maps the card's profession to an AI config id taken from the configurable constants. Any
		/// profession not listed gets ConstDefine.AiInfoIdInvalid.
		/// </summary>
		private Int32 GetCardFactorAIInfoId(CardFightActor cardFightActor)
		{
			switch (cardFightActor.ProfessionType)
			{
			case ProfessionType.ProfessionType_Attacker:
				return LogicDataHelper.ConfigDataLoader.GetConfigableConst(ConfigableConstId.ConfigableConstId_CardFightActorPvpAIAttacker).Value;
			case ProfessionType.ProfessionType_Defender:
				return LogicDataHelper.ConfigDataLoader.GetConfigableConst(ConfigableConstId.ConfigableConstId_CardFightActorPvpAIDefender).Value;
			case ProfessionType.ProfessionType_Shooter:
				return LogicDataHelper.ConfigDataLoader.GetConfigableConst(ConfigableConstId.ConfigableConstId_CardFightActorPvpAIShooter).Value;
			case ProfessionType.ProfessionType_Healer:
				return LogicDataHelper.ConfigDataLoader.GetConfigableConst(ConfigableConstId.ConfigableConstId_CardFightActorPvpAIHealer).Value;
			default:
				return ConstDefine.AiInfoIdInvalid;
			}
		}

		/// <summary>
		/// The maximum is summed from the team's starting card info, so it does not shrink as
		/// actors die. The current total sums the live fight and reinforcement actors, so actors no
		/// longer in those lists count as 0.
		/// </summary>
		private void GetCurrentTeamTotalHpInfo(Int32 team, out Int32 maxTotalHp, out Int32 currTotalHp)
		{
			maxTotalHp = currTotalHp = 0;

			foreach (var cardInfo in m_playerBattleTeamInfoList[team].CardInfoList)
			{
				maxTotalHp += cardInfo.HPMax;
			}

			foreach (var actor in m_battleTeams[team].m_fightActorList)
			{
				currTotalHp += actor.CurrHP;
			}

			foreach (var actor in m_battleTeams[team].m_reinforcemetList)
			{
				currTotalHp += actor.CurrHP;
			}
		}

        /// <summary>
        /// Returns false when the base frame fails or the battle had already ended, and true
        /// otherwise, including the frame on which the battle ends.
        /// </summary>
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

            // Team1 is checked first, so if both teams are empty in the same frame team0 wins.
            if (0 == m_battleTeams[1].m_fightActorList.Count &&
                0 == m_battleTeams[1].m_reinforcemetList.Count)
            {
                SimCtx.WinTeam = 0;
                IsBattleEnd = true;
            }
            else if (0 == m_battleTeams[0].m_fightActorList.Count &&
                0 == m_battleTeams[0].m_reinforcemetList.Count)
            {
                SimCtx.WinTeam = 1;
                IsBattleEnd = true;
            }
            else if (CurrTime >= LogicDataHelper.ConfigDataLoader.GetConfigableConst(
                                ConfigableConstId.ConfigableConstId_PvpBattleTimeMax).Value)
            {
                Int32 team0CurrTotalHp, team0MaxTotalHp;
                GetCurrentTeamTotalHpInfo(0, out team0MaxTotalHp, out team0CurrTotalHp);

                Int32 team1CurrTotalHp, team1MaxTotalHp;
                GetCurrentTeamTotalHpInfo(1, out team1MaxTotalHp, out team1CurrTotalHp);

                // Cross-multiplying in Int64 compares curr0/max0 with curr1/max1 without division
                // or Int32 overflow. Example: 600/1000 against 300/600 gives 360000 > 300000, so
                // team0 wins.
                Int64 factOfCurrHP0 = (Int64)team0CurrTotalHp * (Int64)team1MaxTotalHp;
                Int64 factOfCurrHP1 = (Int64)team1CurrTotalHp * (Int64)team0MaxTotalHp;

                if ( factOfCurrHP0 > factOfCurrHP1 )
                {
                    SimCtx.WinTeam = 0;
                }
                else if( factOfCurrHP0 < factOfCurrHP1 )
                {
                    SimCtx.WinTeam = 1;
                }
                else
                {
                    SimCtx.WinTeam = 1;
                }

                IsBattleEnd = true;
            }


            if (IsBattleEnd)
            {
                OnBattleEnd();
            }

            return true;
        }

        /// <summary>
        /// Appends a text snapshot of both teams. Nothing is written at time 0. The Count figure
        /// includes reinforcements, but only actors in the fight list get a detail entry, and each
        /// one must be a PvpCardFightActor.
        /// </summary>
        private void WriteBattleLog(ref StringBuilder stringBuilder)
        {
            if (m_currTime > 0)
            {
                stringBuilder.AppendFormat("CurrTime={0}\n", m_currTime.ToString());
                Int32 team0PlayerCount = m_battleTeams[0].m_fightActorList.Count + m_battleTeams[0].m_reinforcemetList.Count;
                Int32 team0KillCount = m_battleTeams[0].m_killCount;
                stringBuilder.AppendFormat("\tTeam0:    Count={0}, KillCount={1}, Info=", team0PlayerCount.ToString(),team0KillCount.ToString());
                for (Int32 i = 0; i < m_battleTeams[0].m_fightActorList.Count; i++)
                {
                    PvpCardFightActor player = m_battleTeams[0].m_fightActorList[i] as PvpCardFightActor;
                    Int32 index = i;
                    Int32 playerMaxHp = player.MaxHP;
                    Int32 playerCurrHp = player.CurrHP;
                    Int32 playerLocationX = player.CurrLocation.X;
                    Int32 playerLocationY = player.CurrLocation.Y;
                    Int32 playerId = player.CardInfo.CardId;
                    String playerState = player.GetCurrentStateId().ToString();
                    String info = string.Format("[index={0}, CardId={1}, HP={2}/{3}, Pos={4}/{5}, State={6}, Attack={7}, Speed={8}]  ", 
                                                    index.ToString(), playerId.ToString(), playerCurrHp.ToString(), playerMaxHp.ToString(),
                                                    playerLocationX.ToString(), playerLocationY.ToString(), playerState, player.CalcAttackFinal(), player.CalcSpeedFinal());
                    stringBuilder.Append(info);
                }
                stringBuilder.Append("\n");
                Int32 team1PlayerCount = m_battleTeams[1].m_fightActorList.Count + m_battleTeams[1].m_reinforcemetList.Count;
                Int32 team1KillCount = m_battleTeams[1].m_killCount;
                stringBuilder.AppendFormat("\tTeam1:    Count={0}, KillCount={1}, Info=", team1PlayerCount.ToString(), team1KillCount.ToString());
                for (Int32 i = 0; i < m_battleTeams[1].m_fightActorList.Count; i++)
                {
                    PvpCardFightActor player = m_battleTeams[1].m_fightActorList[i] as PvpCardFightActor;
                    Int32 index = i;
                    Int32 playerMaxHp = player.MaxHP;
                    Int32 playerCurrHp = player.CurrHP;
                    Int32 playerLocationX = player.CurrLocation.X;
                    Int32 playerLocationY = player.CurrLocation.Y;
                    Int32 playerId = player.CardInfo.CardId;
                    String playerState = player.GetCurrentStateId().ToString();
                    String info = string.Format("[index={0}, CardId={1}, HP={2}/{3}, Pos={4}/{5}, State={6}, Attack={7}, Speed={8}]",
                                                index.ToString(), playerId.ToString(), playerCurrHp.ToString(), playerMaxHp.ToString(),
                                                playerLocationX.ToString(), playerLocationY.ToString(), playerState, player.CalcAttackFinal(), player.CalcSpeedFinal());
                    stringBuilder.Append(info);
                }
                stringBuilder.Append("\n");

                if (IsBattleEnd)
                {
                    // Only added once the battle has ended, so the winner is logged on the final
                    // snapshot only.
                    stringBuilder.AppendFormat("WINTEAM: {0}", m_simCtx.WinTeam);
                }
            }
        }

		protected override void PreTickActors()
        {
            // Handing out skill balls is the only work this battle adds in this hook.
            TickSkillBall();
        }

		/// <summary>
		/// Works in whole seconds. When CurrTime has crossed into a later second than
		/// m_lastTickSkillBallTime, that field and each fighting actor's own clock move forward by
		/// 1000. Example: last=1000 and CurrTime=2300 give 1 &lt; 2, so one tick runs and last
		/// becomes 2000. Reinforcements are skipped, so their clocks start only once they are in
		/// the fight list.
		/// </summary>
		private void TickSkillBall()
        {
            if (m_lastTickSkillBallTime / 1000 < CurrTime / 1000)
            {
                m_lastTickSkillBallTime += 1000;
                foreach (var team in m_battleTeams)
                {
                    foreach (var actor in team.m_fightActorList)
                    {
                        var actorCtx = m_actorId2PvpCtxDict[(Int32)actor.ActorId];
                        actorCtx.m_skillBallTickTime += 1000;

						// The pre-notification pass walks its own index and fires
						// PVPSkillBallPreNtfTime earlier than the grant pass. The list is sorted,
						// so the first time still in the future ends the scan.
						for (Int32 i = actorCtx.m_lastSkillBallChanceListIndexForPreNtf; i < actorCtx.m_skillBallChanceList.Count; i++)
                        {
							if (actorCtx.m_skillBallChanceList[i] <= actorCtx.m_skillBallTickTime + ConstDefine.PVPSkillBallPreNtfTime)
                            {
								actorCtx.m_lastSkillBallChanceListIndexForPreNtf++;
                                // Each listener call is wrapped so an exception from the listener
                                // is written to debug output and the simulation goes on.
                                try
                                {
                                    if (Listener != null)
                                    {
                                        Listener.OnPvpFightActorTakeSkillBallPreNtf(actor);
                                    }
                                }
                                catch (Exception e)
                                {
									Debug.WriteLine(e.ToString());
                                }
                            }
                            else
                            {
                                break;
                            }
                        }

                        // Grant pass: every ball whose time has been reached uses up its index,
                        // whether or not the actor had room for it. The listener learns from the
                        // flag whether the ball was kept.
                        for (Int32 i = actorCtx.m_lastSkillBallChanceListIndex; i < actorCtx.m_skillBallChanceList.Count; i++)
                        {
                            if (actorCtx.m_skillBallChanceList[i] <= actorCtx.m_skillBallTickTime)
                            {
                                actorCtx.m_lastSkillBallChanceListIndex++;
                                if (AddSkillBall(actor as PvpCardFightActor))
                                {
                                    try
                                    {
                                        if (Listener != null)
                                        {
                                            Listener.OnPvpFightActorTakeSkillBall(true, actor);
                                        }
                                    }
                                    catch (Exception e)
                                    {
										Debug.WriteLine(e.ToString());
                                    }
                                }
                                else
                                {
                                    try
                                    {
                                        if (Listener != null)
                                        {
                                            Listener.OnPvpFightActorTakeSkillBall(false, actor);
                                        }
                                    }
                                    catch (Exception e)
                                    {
										Debug.WriteLine(e.ToString());
                                    }
                                }
                            }
                            else
                            {
                                break;
                            }
                        }
                    }
                }
            }
        }

		#region 战斗流程
        /// <summary>
        /// The order matters. Team setup must fill the actor lists before contexts are created, and
        /// each context must be in the dictionary before CalcActorSkillBallList reads it.
        /// Dictionary.Add throws if two actors share an id.
        /// </summary>
        protected override void OnBattleStart()
        {
            base.OnBattleStart();

            SetupPlayerTeamOnBattleStart(m_playerBattleTeamInfoList[0], 0);
            SetupPlayerTeamOnBattleStart(m_playerBattleTeamInfoList[1], 1);
            foreach (var team in m_battleTeams)
            {
                foreach (var actor in team.m_fightActorList)
                {
                    m_actorId2PvpCtxDict.Add((Int32)actor.ActorId, new PvpActorCtx());
                    CalcActorSkillBallList(actor, false);
                }
                foreach (var actor in team.m_reinforcemetList)
                {
                    m_actorId2PvpCtxDict.Add((Int32)actor.ActorId, new PvpActorCtx());
                    CalcActorSkillBallList(actor, true);
                }
            }

            try
            {
                if (Listener != null)
                {
                    Listener.OnPvpFightStart();
                }
            }
            catch (Exception e)
            {
				Debug.WriteLine(e.ToString());
            }
        }

        /// <summary>
        /// Grants one ball to the buff's owner. The listener is told the owner's profession and
        /// whether the ball fit under the active skill's cost cap.
        /// </summary>
        public override void OnBufEventAddSkillBallOnKill(FightBuf buf)
        {
            if (buf.OwnerActor != null)
            {
                if (AddSkillBall(buf.OwnerActor as PvpCardFightActor))
                {
                    try
                    {
                        if (Listener != null)
                        {
                            Listener.OnBufAddSkillBallOnKill(buf.OwnerActor.ProfessionType, true, buf.OwnerActor);
                        }
                    }
                    catch (Exception e)
                    {
						Debug.WriteLine(e.ToString());
                    }
                }
                else
                {
                    try
                    {
                        if (Listener != null)
                        {
                            Listener.OnBufAddSkillBallOnKill(buf.OwnerActor.ProfessionType, false, buf.OwnerActor);
                        }
                    }
                    catch (Exception e)
                    {
						Debug.WriteLine(e.ToString());
                    }
                }
            }
        }

        protected override void OnBattleEnd()
        {
            base.OnBattleEnd();
        }
		#endregion

		#region 战场接口
		/// <summary>
		/// Converts a world location to AI cell coordinates: the grid index comes from the tolerant
		/// lookup, the position inside that grid is divided by AiGridSize, and grid index × 3 is
		/// added. Returns null when the location maps to no grid.
		/// </summary>
		public Vector2D? GetAiGridByLocation(Vector2D location)
        {
            var gridIndex = BattleFieldDefine.GetGridIndexByLocationWithTolerance(location);

            if (null == gridIndex)
            {
                return null;
            }

			Vector2D aiGrid = new Vector2D();
            location.X = location.X + BattleFieldDefine.MaxGridLocationX - gridIndex.Value.X * BattleFieldDefine.GridSize;
            location.Y = location.Y + BattleFieldDefine.MaxGridLocationY - gridIndex.Value.Y * BattleFieldDefine.GridSize;
            aiGrid.X = location.X / BattleFieldDefine.AiGridSize;
            aiGrid.Y = location.Y / BattleFieldDefine.AiGridSize;
            aiGrid.X += gridIndex.Value.X * 3;
            aiGrid.Y += gridIndex.Value.Y * 3;

            return aiGrid;
        }

        /// <summary>
        /// Inverse of GetAiGridByLocation. aiGrid / 3 picks the grid and aiGrid % 3 the sub-cell,
        /// and sub-cell 1 is taken as the grid's own location. Example: X=7 gives grid 2 and
        /// sub-cell 1, so an offset of 0. X=6 gives sub-cell 0, so one AiGridSize less than that
        /// grid's X.
        /// </summary>
        public Vector2D? GetLocationByAiGrid(Vector2D aiGrid)
        {
            if (aiGrid.X >= BattleFieldDefine.AiGridMaxCountX 
				|| aiGrid.Y >= BattleFieldDefine.AiGridMaxCountY)
            {
                return null;
            }

			Vector2D gridIndex = new Vector2D();
            gridIndex.X = aiGrid.X / 3;
            gridIndex.Y = aiGrid.Y / 3;

			Vector2D miniGridIndex = new Vector2D();
            miniGridIndex.X = aiGrid.X % 3;
            miniGridIndex.Y = aiGrid.Y % 3;

            var gridLocation = BattleFieldDefine.GridLocations[gridIndex.X, gridIndex.Y];
			Vector2D miniGridIndexBaseLine = new Vector2D();
            miniGridIndexBaseLine.X = 1;
            miniGridIndexBaseLine.Y = 1;

			return new Vector2D
			{
                X = gridLocation.X + (miniGridIndex.X - miniGridIndexBaseLine.X) * BattleFieldDefine.AiGridSize,
                Y = gridLocation.Y + (miniGridIndex.Y - miniGridIndexBaseLine.Y) * BattleFieldDefine.AiGridSize
            };
        }

        /// <summary>
        /// Coordinates outside the AI grid give null instead of an exception.
        /// </summary>
        public PvpCardFightActor GetFightActorByAiGrid(Vector2D aiGrid)
        {
            if (aiGrid.X < 0 || aiGrid.X >= BattleFieldDefine.AiGridMaxCountX || aiGrid.Y < 0 || aiGrid.Y >= BattleFieldDefine.AiGridMaxCountY)
                return null;
            return m_aiCtx.AIGrids[aiGrid.X, aiGrid.Y];
        }

        /// <summary>
        /// Takes the cell only if it is free or already held by this actor. The actor's previous
        /// cell is cleared before the new one is set, so re-occupying the same cell still ends with
        /// the actor in it. Actor.AiGrid is not changed here; the caller has to keep it in step.
        /// </summary>
        public Boolean OccupyAIGrid(PvpCardFightActor actor, Vector2D aiGrid)
        {
            if (m_aiCtx.AIGrids[aiGrid.X, aiGrid.Y] == null ||
                m_aiCtx.AIGrids[aiGrid.X, aiGrid.Y] == actor)
            {
                if (actor.AiGrid != null)
                {
                    m_aiCtx.AIGrids[actor.AiGrid.Value.X, actor.AiGrid.Value.Y] = null;
                }

                m_aiCtx.AIGrids[aiGrid.X, aiGrid.Y] = actor;
                return true;
            }

            return false;
        }

        /// <summary>
        /// Clears the cell only if this actor holds it, so another actor's claim is never removed.
        /// </summary>
        public void UnoccupyGrid(PvpCardFightActor actor, Vector2D aiGrid)
        {
            if (m_aiCtx.AIGrids[aiGrid.X, aiGrid.Y] == actor)
            {
                m_aiCtx.AIGrids[aiGrid.X, aiGrid.Y] = null;
            }
        }

        /// <summary>
        /// Indexes the array directly, so coordinates outside the grid throw instead of returning
        /// null.
        /// </summary>
        public PvpCardFightActor GetFightActorByAIGrid(Vector2D aiGrid)
        {
            return m_aiCtx.AIGrids[aiGrid.X, aiGrid.Y];
        }

        /// <summary>
        /// Scans only the row at the source actor's AiGrid.Y, so that AiGrid must be set. The
        /// nearest living enemy by column distance wins, and on a tie the lower column is kept
        /// because the comparison is strict.
        /// </summary>
        public PvpCardFightActor GetNearestEnemyInSameAIGridLine(PvpCardFightActor srcActor)
        {
            var line = srcActor.AiGrid.Value.Y;

            PvpCardFightActor targetActor = null;
            Int32 minLineDistance = Int32.MaxValue;
            for (Int32 i = 0; i < m_aiCtx.AIGrids.GetLength(0); i++)
            {
                var actor = m_aiCtx.AIGrids[i, line];
                var lineDistance = Math.Abs(srcActor.AiGrid.Value.X - i);

                if (actor != null 
                    && !actor.IsDead
                    && actor.IsEnemy(srcActor) 
                    && lineDistance < minLineDistance)
                {
                    targetActor = actor;
                    minLineDistance = lineDistance;
                }
            }

            return targetActor;
        }

        /// <summary>
        /// Compares squared distances, which give the same order as real distances. Dead actors are
        /// skipped, a tie keeps the earlier list entry, and null is returned when the enemy fight
        /// list has no living actor.
        /// </summary>
        public PvpCardFightActor GetNearestEnemy(PvpCardFightActor PvpOwnerFightActor)
        {
			PvpCardFightActor targetActor = null;
            long minDistancePow = long.MaxValue;

            m_battleTeams[PvpOwnerFightActor.EnemyTeamId].m_fightActorList.ForEach(elem =>
            {
                var distance = Vector2D.DistancePow(elem.CurrLocation, PvpOwnerFightActor.CurrLocation);
                if (!elem.IsDead && distance < minDistancePow)
                {
					targetActor = elem as PvpCardFightActor;
					minDistancePow = distance;
                }
            });

            return targetActor;
        }


		/// <summary>
		/// Same search over the actor's own team, leaving out the actor itself.
		/// </summary>
		public PvpCardFightActor GetNearestFriend(PvpCardFightActor PvpOwnerFightActor)
		{
			PvpCardFightActor targetActor = null;
			long minDistancePow = long.MaxValue;

			m_battleTeams[PvpOwnerFightActor.TeamId].m_fightActorList.ForEach(elem =>
			{
				var distance = Vector2D.DistancePow(elem.CurrLocation, PvpOwnerFightActor.CurrLocation);
				if (!elem.IsDead && elem.ActorId != PvpOwnerFightActor.ActorId && distance < minDistancePow)
				{
					targetActor = elem as PvpCardFightActor;
					minDistancePow = distance;
				}
			});

			return targetActor;
		}
		#endregion
		
		#region 技能球逻辑
		/// <summary>
		/// Draws this actor's ball schedule once. Each whole second from start to end is a cast
		/// chance that passes when Random.Next(10000) is below the card's chance, and a passed
		/// chance skips the next CD milliseconds. Reinforcements start at one third of the
		/// configured start time.
		/// </summary>
		private void CalcActorSkillBallList(FightActor actor, Boolean isReinforcement)
		{
			Int32 skillBallTickTimeStart = LogicDataHelper.ConfigDataLoader.GetConfigableConst(ConfigableConstId.ConfigableConstId_PvpSkillTickTimeStart).Value;
            Int32 skillBallTickTimeEnd = LogicDataHelper.ConfigDataLoader.GetConfigableConst(ConfigableConstId.ConfigableConstId_PvpSkillTickTimeEnd).Value;
            Int32 skillBallCD = LogicDataHelper.ConfigDataLoader.GetConfigableConst(ConfigableConstId.ConfigableConstId_PvpSkillCD).Value;
			Int32 skillBallChance = (actor as CardFightActor).CardInfo.ConfCardInfo.ActiveSkillPvpCastChance;
			var actorCtx = m_actorId2PvpCtxDict[(Int32)actor.ActorId];
		
			Int32 cost = actor.ActiveSkill.Cost;
			if (isReinforcement)
			{
				skillBallTickTimeStart = skillBallTickTimeStart / 3;
			}

			// After a hit the loop adds the CD and then the loop's own 1000. Example: start 3000,
			// CD 3000, hit at 3000, so the next chance tried is 7000.
			for (Int32 i = skillBallTickTimeStart; i < skillBallTickTimeEnd; i += 1000)
			{
                if (Random.Next(10000) < skillBallChance)
				{
					actorCtx.m_skillChanceList.Add(i);
					i += skillBallCD;
				}
			}

            // For each cast time, cost-1 balls fall at random times from the previous cast time
            // (first window from start/4) up to this cast time, and the last ball lands exactly on
            // it. Example: cost 2, start 3000, cast at 3000 gives one ball in [750,3000) plus one
            // at 3000. A cost of 0 adds none.
            int lastChance = skillBallTickTimeStart / 4;
			foreach (var chance in actorCtx.m_skillChanceList)
			{
				for (Int32 i = 0; i < cost; i++)
				{
					if (i == cost - 1)
					{
						actorCtx.m_skillBallChanceList.Add(chance);						
					}
					else
					{
                        actorCtx.m_skillBallChanceList.Add(lastChance + Random.Next(chance - lastChance));	
					}
				}

                lastChance = chance;
			}

			// Sorting is required because the random balls of later casts can fall before earlier
			// entries, and TickSkillBall stops at the first time still in the future.
			actorCtx.m_skillBallChanceList.Sort();
		}

		/// <summary>
		/// The stored count is capped at the active skill's cost, and a ball over the cap is
		/// refused with false.
		/// </summary>
		private Boolean AddSkillBall(PvpCardFightActor actor)
		{
			if (actor.SkillBallCountCurr < actor.ActiveSkill.Cost)
			{
				actor.SkillBallCountCurr++;
				return true;
			}

			return false;
		}

		/// <summary>
		/// Spends cost balls only when enough are stored, and never lets the count go below zero.
		/// The listener is told about real spends only.
		/// </summary>
		public override Boolean DecreaseSkillBall(FightActor actor, Int32 cost, Boolean isTest = false)
		{
            var pvpActor = actor as PvpCardFightActor;
            if (pvpActor.SkillBallCountCurr >= cost)
            {
                // A test only checks that the balls are there.
                if (isTest)
                {
                    return true;
                }
				pvpActor.SkillBallCountCurr -= cost;
                try
                {
                    if (Listener != null)
                    {
                        Listener.OnPvpDecreaseSkillBall(actor, cost);
                    }
                }
                catch (Exception e)
                {
					Debug.WriteLine(e.ToString());
                }

                return true;
            }

            return false;
		}
		#endregion

		#region AI
        /// <summary>
        /// Per-actor skill-ball state. m_skillChanceList holds the cast times, and
        /// m_skillBallChanceList holds the sorted ball times, which the two indices walk separately
        /// for pre-notification and granting.
        /// </summary>
        public class PvpActorCtx
        {
            public Int32 m_skillBallTickTime = 0;
            public Int32 m_lastSkillBallChanceListIndex = 0;
			public Int32 m_lastSkillBallChanceListIndexForPreNtf = 0;
            public List<Int32> m_skillChanceList = new List<Int32>();
            public List<Int32> m_skillBallChanceList = new List<Int32>();
        }

        public class PvpAICtx
        {
			/// <summary>
			/// Three AI cells per battlefield grid on each axis. The X size is also doubled from
			/// GridColummCount.
			/// </summary>
			public PvpCardFightActor[,] AIGrids =
				new PvpCardFightActor[3 * BattleFieldDefine.GridColummCount * 2, 3 * BattleFieldDefine.GridLineCount];

            /// <summary>
            /// True only for cells next to each other in the same row or column; diagonal cells and
            /// the same cell give false.
            /// </summary>
            public Boolean IsNearby(Vector2D aiGrid1, Vector2D aiGrid2)
            {
                if (aiGrid1.X == aiGrid2.X && Math.Abs(aiGrid1.Y - aiGrid2.Y) == 1)
                {
                    return true;
                }
                
                if (aiGrid1.Y == aiGrid2.Y && Math.Abs(aiGrid1.X - aiGrid2.X) == 1)
                {
                    return true;
                }

                return false;
            }
        }
		#endregion

    }

	/// <summary>
	/// Picks an index with probability proportional to its weight.
	/// </summary>
	internal class RandomInWeightList
    {
        public static int Random(List<int> weightList, int totalWeight, RandomInt rand)
        {
            // Draws in [0,totalWeight) and subtracts weights until the draw falls inside one.
            // Example: weights [2,3,5] and draw 4: 4 ≥ 2 leaves 2, then 2 < 3 picks index 1. A
            // draw past the sum of the weights returns the last index.
            int random = rand.Next(totalWeight);
            for (int i = 0; i < weightList.Count; i++)
            {
                if (random < weightList[i])
                {
                    return i;
                }

                random -= weightList[i];
            }

            return weightList.Count - 1;
        }

        /// <summary>
        /// Sums the weights and defers to the overload above.
        /// </summary>
        public static int Random(List<int> weightList, RandomInt rand)
        {
            int totalWeight = 0;

            foreach (var weight in weightList)
            {
                totalWeight += weight;
            }

            return Random(weightList, totalWeight, rand);
        }
    }
}
