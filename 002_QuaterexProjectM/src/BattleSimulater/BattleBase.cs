/*
 * Runs a frame-stepped battle between two teams, indexed 0 and 1, on a shared grid. Each team
 * keeps a list of fighting actors and a queue of reinforcements, and the battle holds a
 * grid-occupancy table, a shooter reservation table and a list of global processes. Each TickFrame
 * call advances the clock by a fixed step, then runs actor ticks, dead-actor removal with
 * reinforcement substitution, and global processes, in that order. The very first call only raises
 * battle start. Subclasses supply actor state machines, AI and skill-ball handling, and set
 * IsBattleEnd; the spatial queries serve actors and subclasses.
 */
using Quaterex.ProjectM.BattleSimulater.FightActorNs;
using Quaterex.ProjectM.BattleSimulater.Process;
using Quaterex.ProjectM.LogicData;
using System;
using System.Collections.Generic;
using Quaterex.ProjectM.Config;
using Quaterex.ProjectM.BattleSimulater.Buf;

namespace Quaterex.ProjectM.BattleSimulater
{
    //战场逻辑
    public abstract class BattleBase
    {
        /// <summary>
        /// Concrete battles build each actor's state machine and card AI through these hooks, so
        /// this base class never chooses actor behaviour itself.
        /// </summary>
        public abstract FightActor.FightActorFsm CreateFightActorFsm( FightActor fightActor );

        public abstract FightActor.FightActorAIBase CreateCardFightActorAI( CardFightActor cardFightActor );

        public abstract void OnBufEventAddSkillBallOnKill( FightBuf buf );

		public abstract bool DecreaseSkillBall(FightActor actor, int cost, bool isTest = false );

        protected class BattleTeam
        {
            /// <summary>
            /// OnTeamMemberBeKill increments this on the dead actor's enemy team, so it counts the
            /// kills this team scored.
            /// </summary>
            public int m_killCount = 0;
			
			/// <summary>
			/// Actors on the field; each is ticked every frame, and TickActorDead removes any whose
			/// IsDead is set.
			/// </summary>
			public List<FightActor> m_fightActorList = new List<FightActor>();
			
			/// <summary>
			/// Waiting actors in arrival order; ExecuteReinforcementLogic always takes element 0,
			/// so the queue is first in, first out.
			/// </summary>
			public List<FightActor> m_reinforcemetList = new List<FightActor>(); 
		}

        /// <summary>
        /// The index is the team id, and there are exactly two teams, so code elsewhere treats the
        /// enemy of team 0 as team 1 and the reverse.
        /// </summary>
        protected BattleTeam[] m_battleTeams = new BattleTeam[] { new BattleTeam(), new BattleTeam() };

        protected List<FightActor> m_deadActorList = new List<FightActor>();

		/// <summary>
		/// Indexed [global column, line]; the column count is doubled because both teams' halves
		/// share this one array. OccupyGrid and UnoccupyGrid write it, and the empty-grid searches
		/// read it.
		/// </summary>
		protected FightActor[,] m_gridOccupys = new FightActor[BattleFieldDefine.GridColummCount * 2, BattleFieldDefine.GridLineCount];
        /// <summary>
        /// Holds grids that shooters have claimed as a line-change target. SetReserveGridByShooter
        /// sets an entry, ClearReserveGridByShooter removes it, and GetNearByGridHasEnemyForShooter
        /// skips grids claimed by a living shooter.
        /// </summary>
        protected FightActor[,] m_gridReserveOccupys = new FightActor[BattleFieldDefine.GridColummCount * 2, BattleFieldDefine.GridLineCount];

		protected List<ProcessBase> m_globalProcessList = new List<ProcessBase>();
        /// <summary>
        /// Removals are queued here and applied after the tick loop, so a process can call
        /// RemoveGlobalProcess from its own OnTick without changing m_globalProcessList while
        /// TickGlobalProcess walks it.
        /// </summary>
        private List<ProcessBase> m_removedGlobalProcessList = new List<ProcessBase>();

        protected ulong m_instanceId;
        protected int m_msFrameTime;
        protected RandomInt m_random;
        protected BattleSimCtx m_simCtx;
        /// <summary>
        /// Pre-incremented by AllocateActorId, so the first id issued is 1.
        /// </summary>
        protected ushort m_actorIdSeed;
        protected IBattleListener m_listener;
        /// <summary>
        /// Battle time in milliseconds; the value 0 tells TickFrame that the battle has not started
        /// yet.
        /// </summary>
        protected int m_currTime;
        protected int m_lastTickTime;

        public ulong InstanceId { get { return m_instanceId; } }
        public int MsFrameTime { get { return m_msFrameTime; } }
        public RandomInt Random { get { return m_random; } }
        public BattleSimCtx SimCtx { get { return m_simCtx; } }

        public IBattleListener Listener { get { return m_listener; } }
        public bool IsBattleEnd { get; protected set; }

        /// <summary>
        /// TickFrame resets this to false at the start of every simulated frame, so it reflects
        /// only the current frame.
        /// </summary>
        public bool IsActiveSkillCastingInCurrTick { get; set; }

        public int CurrTime
        {
            get { return m_currTime; }
        }

        /// <summary>
        /// Copies the instance id and seed into simCtx, so simCtx must not be null. Any frame time
        /// below 10 ms is raised to 10; for example, 5 becomes 10, while 33 stays 33.
        /// </summary>
        public BattleBase( ulong instanceId, int msFrameTime, int randomSeed, BattleSimCtx simCtx, IBattleListener listener )
        {
            m_instanceId = instanceId;
            m_msFrameTime = msFrameTime;
            m_random = new RandomInt( randomSeed );
            m_simCtx = simCtx;
            m_listener = listener;
            m_simCtx.InstanceId = m_instanceId;
            m_simCtx.RandomSeed = randomSeed;
            if( m_msFrameTime < 10 )
            {
                m_msFrameTime = 10;
            }
        }

        /// <summary>
        /// Loops until a subclass sets IsBattleEnd; if that flag is never set, this method never
        /// returns.
        /// </summary>
        public void Run()
        {
            while( !IsBattleEnd )
            {
                TickFrame();
            }
        }

        /// <summary>
        /// 运行一帧
        /// </summary>
        /// <returns>成功执行了一帧逻辑则返回true，否则返回false</returns>
        public virtual bool TickFrame()
        {
            if( IsBattleEnd )
            {
                return false;
            }

            // The first call only raises battle start and moves time one step forward without
            // ticking anything. With a 33 ms step, the first call leaves m_currTime at 33 and
            // returns false. The second call moves it to 66 and runs the frame.
            if( m_currTime == 0 )
            {
                OnBattleStart();
                m_lastTickTime = m_currTime;
                m_currTime += m_msFrameTime;
                return false;
            }

            m_lastTickTime = m_currTime;
            m_currTime += m_msFrameTime;

            IsActiveSkillCastingInCurrTick = false;
            // Actors act before dead ones are removed, so an actor killed during this frame stays
            // in its list until TickActorDead. Reinforcements added in that step first tick on the
            // next frame.
            PreTickActors();
            TickActors();
            TickActorDead();
            TickGlobalProcess();

            // The end flag is checked after the whole frame has run. OnBattleEnd fires once,
            // because every later call returns false at the top.
            if( IsBattleEnd )
            {
                OnBattleEnd();
            }

            return true;
        }

        protected virtual void PreTickActors()
        {
        }

        /// <summary>
        /// Uses foreach, so adding or removing entries in m_fightActorList from inside an actor's
        /// OnTick would throw an InvalidOperationException.
        /// </summary>
        protected virtual void TickActors()
        {
            foreach( var team in m_battleTeams )
            {
                foreach( var fightActor in team.m_fightActorList )
                {
                    fightActor.OnTick( m_msFrameTime );
                }
            }
        }

        /// <summary>
        /// Works in two phases. The index only advances when the entry at i is kept, so removing an
        /// entry never skips its neighbour. OnLeaveBattle and reinforcement run only after every
        /// list has been scanned, so newly added actors do not disturb the scan.
        /// </summary>
        protected virtual void TickActorDead()
        {
            var deadFightActorList = new List<FightActor>();
            foreach( var team in m_battleTeams )
            {
                for( var i = 0; i < team.m_fightActorList.Count; )
                {
                    if( team.m_fightActorList[ i ].IsDead )
                    {
                        deadFightActorList.Add( team.m_fightActorList[ i ] );
                        team.m_fightActorList.RemoveAt( i );
                    }
                    else
                    {
                        i++;
                    }
                }
            }

            // Substitutions follow removal order, with team 0's dead handled before team 1's.
            deadFightActorList.ForEach( delegate ( FightActor elem )
            {
                elem.OnLeaveBattle();
                ExecuteReinforcementLogic( elem );
            } );
        }

        protected virtual void TickGlobalProcess()
        {
            // Count is read again on every pass, so a process added during this loop is ticked in
            // the same frame.
            for( int i = 0; i < m_globalProcessList.Count; i++ )
            {
                var process = m_globalProcessList[ i ];
                process.OnTick( m_msFrameTime );
            }

            // A process removed before this loop still ticks once more in this frame, because
            // removal is applied only after every process has ticked.
            foreach( var removedProcess in m_removedGlobalProcessList )
            {
                m_globalProcessList.Remove( removedProcess );
            }
            m_removedGlobalProcessList.Clear();
        }

        /// <summary>
        /// Exceptions from the listener are caught and written to debug output, so a throwing
        /// listener cannot stop the simulation.
        /// </summary>
        protected virtual void OnBattleStart()
        {
            if( m_listener != null )
            {
                try
                {
                    m_listener.OnBattleStart();
                }
                catch( Exception e )
                {
                    Debug.WriteLine( e.ToString() );
                }
            }
        }

        protected virtual void OnBattleEnd()
        {
            if( m_listener != null )
            {
                try
                {
                    m_listener.OnBattleEnd();
                }
                catch( Exception e )
                {
                    Debug.WriteLine( e.ToString() );
                }
            }
        }

        protected void SetupPlayerTeamOnBattleStart( PlayerBattleTeamInfo playerBattleTeamInfo, int teamId )
        {
            int i = 0;
            // Card i goes on the field only while i is below BattleTeamFightingCount and both
            // lists still have an entry. Each placed card's team-local grid is converted to a
            // global grid. For example, with 7 cards, 5 grid entries and a fighting count of 5,
            // cards 0 to 4 are placed.
            for( ; i < ConstDefine.BattleTeamFightingCount && ( i < playerBattleTeamInfo.ActorInitGridIndex.Count && i < playerBattleTeamInfo.CardInfoList.Count ); i++ )
            {
                var cardInfo = playerBattleTeamInfo.CardInfoList[ i ];
                CardFightActor cardFightActor = FightActorFactory.CreateCardFightActor( AllocateActorId(), teamId, this, cardInfo );
                Vector2D gridIndex = playerBattleTeamInfo.ActorInitGridIndex[ i ];
                AddFightActor2Battle( cardFightActor, teamId, BattleFieldDefine.TransformTeamLocalGrid2Global( teamId, gridIndex.X, gridIndex.Y ) );
            }
            // i continues from where the first loop stopped, so every remaining card joins the
            // reinforcement queue in list order; in the example above, cards 5 and 6.
            for( ; i < playerBattleTeamInfo.CardInfoList.Count; i++ )
            {
                var cardInfo = playerBattleTeamInfo.CardInfoList[ i ];
                var cardFightActor = FightActorFactory.CreateCardFightActor( AllocateActorId(), teamId, this, cardInfo );
                AddFightActor2Reinforcement( cardFightActor, teamId );
            }
        }

        protected void AddFightActor2Battle( FightActor fightActor, int teamId, Vector2D? baseGridIndex, bool enterFromBorder = false, int enterline = 0 )
        {
            Vector2D location = new Vector2D();
            // An actor needs either a border entry or a base grid; with neither, this throws
            // before the actor is added to any list.
            if( !enterFromBorder && baseGridIndex == null )
            {
                throw new ProjectMException( "!enterFromBorder && !haseBaseGrid" );
            }
            var battleTeam = m_battleTeams[ teamId ];
            battleTeam.m_fightActorList.Add( fightActor );
            if( enterFromBorder )
            {
                // A border entry always starts at the team's start location for enterline, even
                // when a base grid is given.
                location = BattleFieldDefine.TeamStartLocations[ teamId, enterline ];
            }
            if( baseGridIndex != null && !enterFromBorder )
            {
                location = BattleFieldDefine.GetLocationByGlobalGridIndex( baseGridIndex.Value.X, baseGridIndex.Value.Y );
            }
            // The base grid is passed to the actor only when grid logic is on. A border entrant
            // can thus start at the border while holding a target grid.
            if( baseGridIndex != null && HasBaseGridLogic() )
            {
                fightActor.OnEnterBattle( location, baseGridIndex );
            }
            else
            {
                fightActor.OnEnterBattle( location, null );
            }
        }

        /// <summary>
        /// When a subclass returns false here, actors receive no base grid and OccupyGrid changes
        /// nothing.
        /// </summary>
        public virtual bool HasBaseGridLogic()
        {
            return true;
        }

        protected void AddFightActor2Reinforcement( FightActor fightActor, int teamId )
        {
            var battleTeam = m_battleTeams[ teamId ];
            battleTeam.m_reinforcemetList.Add( fightActor );
            fightActor.OnEnterReinforcement();
        }

        /// <summary>
        /// Looks up the team through the actor's own TeamId, so the actor must be in its own team's
        /// queue.
        /// </summary>
        protected void RemoveFightActor4Reinforcement( FightActor fightActor )
        {
            var battleTeam = m_battleTeams[ fightActor.TeamId ];
            battleTeam.m_reinforcemetList.Remove( fightActor );
            fightActor.OnLeaveReinforcement();
        }

        protected void ExecuteReinforcementLogic( FightActor deadActor )
        {
            // With an empty queue the dead actor's slot is simply left empty.
            if( m_battleTeams[ deadActor.TeamId ].m_reinforcemetList.Count == 0 )
            {
                return;
            }
            var pushingFightActor = m_battleTeams[ deadActor.TeamId ].m_reinforcemetList[ 0 ];
            var pushingBaseGrid = deadActor.BaseGridIndex; //首先尝试在原来的格子上补位
            if( pushingBaseGrid == null )
            {
                pushingBaseGrid = GetNearByEmptyGridInSameLine( deadActor ); //其次尝试寻找同排格子
            }
            if( pushingBaseGrid == null )
            {
                pushingBaseGrid = GetRandomEmptyGrid( pushingFightActor ); //临时解决方案，随机挑选一个格子
            }
            if( pushingBaseGrid == null )
            {
                //战场边界第二行算空格，可以强制插入
                if( deadActor.TeamId == 0 )
                {
                    pushingBaseGrid = new Vector2D() { X = 5, Y = 1 };
                }
                else
                {
                    pushingBaseGrid = new Vector2D() { Y = 1 };
                }
            }
            // The actor leaves the queue before the listener is told, so the listener already sees
            // the queue without it.
            RemoveFightActor4Reinforcement( pushingFightActor );

            m_listener?.OnFightActorSubstitute( deadActor, pushingFightActor );

            // The reinforcement always enters from the border, on the line given by the chosen
            // grid's Y. That grid becomes its base grid.
            AddFightActor2Battle( pushingFightActor, deadActor.TeamId, pushingBaseGrid, true, pushingBaseGrid.Value.Y );
        }

        /// <summary>
        /// Returns values starting at 1; as a ushort, the counter wraps to 0 after 65535
        /// allocations.
        /// </summary>
        protected ushort AllocateActorId()
        {
            m_actorIdSeed++;
            return m_actorIdSeed;
        }

        /// <summary>
        /// Searches only actors on the field, never the reinforcement queue. If a dead actor with
        /// the id is still listed, the result is null and no later entry is checked.
        /// </summary>
        public FightActor GetFightActorByActorId( int actorId )
        {
            foreach( var team in m_battleTeams )
            {
                foreach( var fightActor in team.m_fightActorList )
                {
                    if( fightActor.ActorId == actorId )
                    {
                        return fightActor.IsDead ? null : fightActor;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// No bounds check is made, so gridIndex must lie inside the grid's dimensions.
        /// </summary>
        public FightActor GetFightActorOccupyGrid( Vector2D gridIndex )
        {
			return m_gridOccupys[ gridIndex.X, gridIndex.Y ];
		}

		/// <summary>
		/// Replaces any current occupant without checking it.
		/// </summary>
		public void OccupyGrid( FightActor actor, Vector2D gridIndex )
		{
            if(!HasBaseGridLogic())
            {
                return;
            }
			m_gridOccupys[ gridIndex.X, gridIndex.Y ] = actor;
		}

		public void UnoccupyGrid( FightActor actor, Vector2D gridIndex )
		{
			// Clears the cell only when actor is still its occupant, so an actor leaving a cell
			// another actor has since taken does not erase that actor's entry.
			if( m_gridOccupys[ gridIndex.X, gridIndex.Y ] == actor )
			{
				m_gridOccupys[ gridIndex.X, gridIndex.Y ] = null;
			}
		}

        /// <summary>
        /// Scans the actor's own team grids in TeamGridIndexToGridIndex order and keeps the empty
        /// grid at the least squared distance; with strict &lt;, ties keep the earlier grid.
        /// </summary>
        public Vector2D? GetNearByEmptyGrid( FightActor actor, bool onlyInSlefTeam = true )
		{
			Vector2D? resultGrid = null;
			int minDistanceOfEmptyGrid = int.MaxValue;
			Vector2D? resultOccupiedGrid = null;
			foreach( var grid in BattleFieldDefine.TeamGridIndexToGridIndex[ actor.TeamId ] )
			{
				if( m_gridOccupys[ grid.X, grid.Y ] == null )
				{
					Vector2D gridLocation = BattleFieldDefine.GridLocations[ grid.X, grid.Y ];
					int distanceOfEmptyGrid = Vector2D.DistancePow( actor.CurrLocation, gridLocation );
					if( distanceOfEmptyGrid < minDistanceOfEmptyGrid )
					{
						minDistanceOfEmptyGrid = distanceOfEmptyGrid;
						resultGrid = grid;
					}
				}
				else if( resultGrid == null && resultOccupiedGrid == null )
				{
					Vector2D gridLocation = BattleFieldDefine.GridLocations[ grid.X, grid.Y ];
					//被占用的格子在对方战场中
					if( !BattleFieldDefine.IsGridInTeamSide( grid, m_gridOccupys[ grid.X, grid.Y ].EnemyTeamId)
						&& Vector2D.DistancePow( gridLocation, actor.CurrLocation ) < Vector2D.DistancePow( gridLocation, m_gridOccupys[ grid.X, grid.Y ].CurrLocation ) )
					{
						resultOccupiedGrid = grid;
					}
				}
			}
            // An empty grid always wins over an occupied candidate. The result is null only if
            // neither was found.
            return resultGrid != null ? resultGrid : resultOccupiedGrid;
		}

		/// <summary>
		/// Checks only the actor's current line. Team 0 tries columns 3 to 5 and team 1 tries
		/// columns 2 down to 0; preferFrontLine false reverses each order. A column is returned
		/// only if it is on the actor's side and free; if all are taken, the result is null.
		/// </summary>
		public Vector2D? GetNearByEmptyGridInSameLine( FightActor actor, bool preferFrontLine = true )
		{
			//在自己队伍内
            int line = actor.GetCurrentLine();
			if (actor.TeamId == 0)
			{
				//高优先级，优先寻找自己方向的网格
				if(preferFrontLine)
				{
					for (int i = 3; i <= 5; i++)//玩家阵营
					{
                        Vector2D grid = new Vector2D() { X = i, Y = line };
						if (BattleFieldDefine.IsGridInTeamSide(grid, actor.TeamId) && actor.Battle.m_gridOccupys[grid.X, grid.Y] == null)
						{
							return grid;
						}
					}
				}
				else
				{
					for (int i = 5; i >= 3; i--)//玩家阵营
					{
                        Vector2D grid = new Vector2D() { X = i, Y = line };
						if (BattleFieldDefine.IsGridInTeamSide(grid, actor.TeamId) && actor.Battle.m_gridOccupys[grid.X, grid.Y] == null)
						{
							return grid;
						}
					}
				}
				
			}
			else 
			{
				if (preferFrontLine)
				{
					for (int i = 2; i >= 0; i--)
					{
                        Vector2D grid = new Vector2D() { X = i, Y = line };
						if (BattleFieldDefine.IsGridInTeamSide(grid, actor.TeamId) && actor.Battle.m_gridOccupys[grid.X, grid.Y] == null)
						{
							return grid;
						}
					}
				}
				else
				{
					for (int i = 0; i <= 2; i++)
					{
                        Vector2D grid = new Vector2D() { X = i, Y = line };
						if (BattleFieldDefine.IsGridInTeamSide(grid, actor.TeamId) && actor.Battle.m_gridOccupys[grid.X, grid.Y] == null)
						{
							return grid;
						}
					}
				}
				
			}
			return null;
		}

		public Vector2D? GetRandomEmptyGrid( FightActor actor, bool onlyInSelfTeam = true )
		{
			// Returns the first free grid of the actor's team in TeamGridIndexToGridIndex order.
			// No random draw is made, so for a given occupancy the result is always the same.
			foreach( var grid in BattleFieldDefine.TeamGridIndexToGridIndex[ actor.TeamId ] )
			{
				if( m_gridOccupys[ grid.X, grid.Y ] == null )
				{
					return new Vector2D() { X = grid.X, Y = grid.Y };
				}
			}
			return null;
		}

		public List<FightActor> GetTeamActorList( int teamid )
		{
			// Returns the live list itself, so any change a caller makes alters battle state
			// directly.
			return m_battleTeams[ teamid ].m_fightActorList;
		}

		public List<FightActor> GetTeamReinforcement( int teamid )
		{
			return m_battleTeams[ teamid ].m_reinforcemetList;
		}

		public FightActor GetFirstActorInRadius( Vector2D center, int radius, int teamId, bool onlyInGrids,List<ushort> excludeActorList = null )
		{
            FightActor actor = null;
            int minDistance = int.MaxValue;
            // Each hit shrinks the reach of later checks to the winner's reach, and the last actor
            // passing wins. With radius 10: A has collision 5 at distance 12, reach 15, and hits
            // (144 ≤ 225). B then has collision 20 at distance 14, reach min(30, 15) = 15, and
            // also hits (196 ≤ 225), so B is returned. Dead actors are not filtered.
            m_battleTeams[ teamId ].m_fightActorList.ForEach( delegate ( FightActor elem )
              {
                  if( onlyInGrids && !BattleFieldDefine.IsLocationInGrids( elem.CurrLocation ) )
                  {
                      return;
                  }
                  if( excludeActorList != null && excludeActorList.Exists( delegate ( ushort actorId )
                  {
                      return actorId == elem.ActorId;
                  } ) )
                  {
                      return;
                  }
                  long diffx = elem.CurrLocation.X - center.X;
                  // A shot hits what stands in the line it flies along, as a shooter takes its targets.
                  long diffy = elem.GetCurrentLine() == BattleFieldDefine.GetLineIndexByLocationY( center.Y ) ? 0 : elem.CurrLocation.Y - center.Y;
                  //本来是(a + b) * (a + b)和(x + a) * (x + a)再比较大小，这里取最小(a + b)，忽略可能的微小误差来简化运算
                  long actorRadius = Math.Min( radius + elem.CollisionRadius, minDistance );
                  // The values are widened to long so squaring large coordinate differences cannot
                  // overflow int.
                  long distanceSquared = diffx * diffx + diffy * diffy;
                  long actorRadiusSquared = actorRadius * actorRadius;
                  if( distanceSquared <= actorRadiusSquared )
                  {
                      actor = elem;
                      minDistance = ( int )actorRadius;
                  }
              } );
			return actor;
		}

        /// <summary>
        /// Works like the grid variant above, but filters by an inclusive X window and always uses
        /// the full Y difference.
        /// </summary>
        public FightActor GetFirstActorInRadius( Vector2D center, int radius, int teamId, int minLocationX, int maxLocationX, List<ushort> excludeActorList = null )
        {
            FightActor actor = null;
            int minDistance = int.MaxValue;
            m_battleTeams[ teamId ].m_fightActorList.ForEach( delegate ( FightActor elem )
              {
                  if( elem.CurrLocation.X < minLocationX || elem.CurrLocation.X > maxLocationX )
                  {
                      return;
                  }
                  if( excludeActorList != null && excludeActorList.Exists( delegate ( ushort actorId )
                  {
                      return actorId == elem.ActorId;
                  } ) )
                  {
                      return;
                  }
                  long diffx = elem.CurrLocation.X - center.X;
                  long diffy = elem.CurrLocation.Y - center.Y;
                  //本来是(a + b) * (a + b)和(x + a) * (x + a)再比较大小，这里取最小(a + b)，忽略可能的微小误差来简化运算
                  long actorRadius = Math.Min( radius + elem.CollisionRadius, minDistance );
                  long distanceSquared = diffx * diffx + diffy * diffy;
                  long actorRadiusSquared = actorRadius * actorRadius;
                  if( distanceSquared <= actorRadiusSquared )
                  {
                      actor = elem;
                      minDistance = ( int )actorRadius;
                  }
              } );
            return actor;
        }

		public List<FightActor> GetActorsInCapsuleOfX( Vector2D startPoint, int radius, int xOffset, int teamId, List<ushort> excludeActorList = null )
		{
			var resultList = new List<FightActor>();
            m_battleTeams[ teamId ].m_fightActorList.ForEach( delegate ( FightActor elem )
              {
                  int elemRadius = elem.CollisionRadius;
                  int startPointX = startPoint.X;
                  int startPointY = startPoint.Y;
                  int elemPointX = elem.CurrLocation.X;
                  int elemPointY = elem.CurrLocation.Y;

                  //计算a: X distance to the swept segment, whose half length is |xOffset|/2 either way
                  long diffX = Math.Max( Math.Abs( elemPointX * 10 - startPointX * 10 - xOffset * 10 / 2 ) - Math.Abs( xOffset ) * 10 / 2, 0 );

                  //计算b
                  long diffY = ( elemPointY - startPointY ) * 10;

                  //半径
                  long radiusReal = ( radius + elemRadius ) * 10;

                  //计算真实距离与两点的距离之和
                  if( diffX * diffX + diffY * diffY <= radiusReal * radiusReal )
                  {
                      // The exclusion list is checked only after a hit, and dead actors are not
                      // filtered.
                      if( ( excludeActorList == null ) || !excludeActorList.Contains( elem.ActorId ) )
                      {
                          resultList.Add( elem );
                      }
                  }
              } );
			return resultList;
		}

		/// <summary>
		/// Returns the foot of the perpendicular from destActor onto the line through sourceActor
		/// and center, truncated to integers. Example: source (0,0), center (10,10), dest (10,0)
		/// gives X = (0 + 1000 + 1000 − 1000) / 200 = 5, and Y = 10 × (5 − 10) / 10 + 10 = 5, so
		/// the result is (5,5).
		/// </summary>
		public Vector2D GetVertocalCrossPoint( FightActor sourceActor, FightActor destActor, Vector2D center )
		{
			Vector2D destLocation = destActor.CurrLocation;
			Vector2D sourceLocation = sourceActor.CurrLocation;
			Vector2D vertocalVector = new Vector2D();
			vertocalVector.X = center.X - sourceLocation.X;
			vertocalVector.Y = center.Y - sourceLocation.Y;
			HighPrecisionVector2D result = new HighPrecisionVector2D();
			// If source and center share an X, the line is vertical, so the foot keeps center's X
			// and dest's Y. The horizontal case below mirrors this.
			if (vertocalVector.X == 0)
			{
				result.X = center.X;
				result.Y = destLocation.Y;
			}
			else if (vertocalVector.Y == 0)
			{
				result.X = destLocation.X;
				result.Y = center.Y;
			}
			else
			{
				//点斜式
				long referX = center.X;
				long referY = center.Y;
				long relatedX = destLocation.X;
				long relatedY = destLocation.Y;
				long diffY = center.Y - sourceLocation.Y;
				long diffX = center.X - sourceLocation.X;
				result.X = ( diffY * diffX * relatedY + diffX * diffX * relatedX + diffY * diffY * referX - diffY * diffX * referY )
				 / ( diffY * diffY + diffX * diffX );
				result.Y = ( ( diffY ) * ( result.X - referX ) ) / diffX + referY;
			}
			return new Vector2D() { X = ( int )result.X, Y = ( int )result.Y };
		}

		/// <summary>
		/// Picks the live enemy nearest center, by squared distance, among those hit by a segment
		/// of half-length radius on either side of center, lying along the line from source through
		/// center.
		/// </summary>
		public FightActor GetNearestActorByCentralPoint( FightActor sourceActor, Vector2D center, int radius )
		{
			Vector2D sourceLocation = sourceActor.CurrLocation; 
			// A source standing on center gives no line; it is read as the vertical line through
			// center, as GetVertocalCrossPoint reads it.
			if( sourceLocation.X == center.X && sourceLocation.Y == center.Y )
			{
				// Vector2D is a value type, since it is used as Vector2D?, so this changes only
				// the local copy and never the actor's position.
				sourceLocation.Y = center.Y - 1;
			}
			int destTeam = sourceActor.TeamId == 0 ? 1: 0;
			int aNumber, bNumber, cNumber;
			// These coefficients make a·x + b·y + c zero at both source and center, so they
			// describe the line through the two points.
			aNumber = sourceLocation.Y - center.Y;
			bNumber = center.X - sourceLocation.X;
			cNumber = ( sourceLocation.X - center.X ) * center.Y - ( sourceLocation.Y - center.Y ) * center.X;
			FightActor targetActor = null;
			int minDistence = int.MaxValue;
			foreach( var elem in m_battleTeams[ destTeam ].m_fightActorList )
			{
				if( elem.IsDead )
				{
					continue;
				}
				HighPrecisionVector2D location = new HighPrecisionVector2D() {X = elem.CurrLocation.X, Y = elem.CurrLocation.Y };
				// Squared distance from the actor to the line a*x + b*y + c = 0 that runs through
				// source and center, computed as (a*x + b*y + c)^2 / (a^2 + b^2).
				long lineDistanceSquared = ( aNumber * location.X + bNumber * location.Y + cNumber ) * ( aNumber * location.X + bNumber * location.Y + cNumber ) / ( aNumber * aNumber + bNumber * bNumber );
				// Actors farther from the line than their own selection radius are skipped before
				// the costlier segment test.
				if( lineDistanceSquared > (long)elem.SelectCollisionRadius * (long)elem.SelectCollisionRadius )
				{
					continue;
				}
				//法线方向
				Vector2D verticalVector = new Vector2D();
				verticalVector.X = center.X - sourceLocation.X;
				verticalVector.Y = center.Y - sourceLocation.Y;
				// Because of the earlier adjustment, this vector is never zero.
				int verticalDistance = Vector2D.Distance( verticalVector, new Vector2D( 0, 0) );
				//法线作用部分两点坐标
				Vector2D pointUpper = new Vector2D();
				// The two endpoints lie at distance radius from center, on either side of it,
				// along the source-to-center direction.
				pointUpper.X = center.X + verticalVector.X * radius / verticalDistance;
				pointUpper.Y = center.Y + verticalVector.Y * radius / verticalDistance;
				Vector2D pointLower = new Vector2D();
				pointLower.X = center.X - verticalVector.X * radius / verticalDistance;
				pointLower.Y = center.Y - verticalVector.Y * radius / verticalDistance;
				//相交与否的标志
				bool isSelected = false;
				//检查是否与两点相交
				Vector2D elemPoint = elem.CurrLocation;
				// An actor is selected if it touches either endpoint within its selection radius.
				if(Vector2D.DistancePow(pointUpper, elemPoint) <= (long)elem.SelectCollisionRadius * (long)elem.SelectCollisionRadius
					|| Vector2D.DistancePow(pointLower, elemPoint) <= (long)elem.SelectCollisionRadius * (long)elem.SelectCollisionRadius)
				{
					isSelected = true;
				}
				else//垂线在点之间范围内，判断是否相交
				{
					HighPrecisionVector2D crossPoint = new HighPrecisionVector2D();
					long referX = center.X;
					long referY = center.Y;
					long destX = elemPoint.X;
					long destY = elemPoint.Y;
					long diffY = center.Y - sourceLocation.Y;
					long diffX = center.X - sourceLocation.X;
					// The same perpendicular-foot projection as GetVertocalCrossPoint, done inline
					// with the adjusted source location.
					if (verticalVector.X == 0)
					{
						crossPoint.X = center.X;
						crossPoint.Y = destY;
					}
					else if (verticalVector.Y == 0)
					{
						crossPoint.X = destX;
						crossPoint.Y = center.Y;
					}
					else
					{
						crossPoint.X = (diffY * diffX * destY + diffX * diffX * destX + diffY * diffY * referX - diffY * diffX * referY)
					 / (diffY * diffY + diffX * diffX);
						crossPoint.Y = ((diffY) * (crossPoint.X - referX)) / diffX + referY;
					}
					int minX = Math.Min(pointUpper.X, pointLower.X);
					int maxX = Math.Max(pointUpper.X, pointLower.X);
					int minY = Math.Min(pointUpper.Y, pointLower.Y);
					int maxY = Math.Max(pointUpper.Y, pointLower.Y);
					// The foot already lies on the line, so being inside the endpoints' bounding
					// box means it lies on the segment, up to integer rounding.
					if (crossPoint.X >= minX && crossPoint.X <= maxX && crossPoint.Y >= minY && crossPoint.Y <= maxY)
					{
						isSelected = true;
					}
				}
				if (isSelected)
				{
					int tempDistance = Vector2D.DistancePow(elemPoint, center);
						// With strict <, an equally near later enemy does not replace the first.
						if (tempDistance < minDistence)
						{
							minDistence = tempDistance;
							targetActor = elem;
						}
				}
			}
			return targetActor;
		}

        public int GetNearByLineHasEnemy( FightActor fightActor )
        {
            int line = fightActor.GetCurrentLine();
            // Slot k holds an enemy line at distance k from the actor's line. The array has three
            // slots, so line indices must differ by at most 2.
            int[] ExistEnemyLineByDistance = new int[] { -1, -1, -1 };
            m_battleTeams[ fightActor.EnemyTeamId ].m_fightActorList.ForEach( delegate ( FightActor elem )
             {
                 var lineDistance = Math.Abs( elem.GetCurrentLine() - line );
                 var targetLine = elem.GetCurrentLine();
                 if( ExistEnemyLineByDistance[ lineDistance ] != -1 && ExistEnemyLineByDistance[ lineDistance ] != targetLine )
                 {
                     if( Random.Next( 100 ) < 50 )
                     {
                         ExistEnemyLineByDistance[ lineDistance ] = targetLine;
                     }
                 }
                 else if( ExistEnemyLineByDistance[ lineDistance ] == -1 )
                 {
                     ExistEnemyLineByDistance[ lineDistance ] = targetLine;
                 }
             } );
            // The nearest filled distance wins. With no enemies listed, the actor's own line is
            // returned.
            int index = Array.FindIndex( ExistEnemyLineByDistance, delegate ( int elem )
            {
                return elem != -1;
            } );
            if( index != -1 )
            {
                return ExistEnemyLineByDistance[ index ];
            }

            return line;
        }

        public Vector2D? GetNearByGridHasEnemyForShooter( FightActor fightActor )
        {
            var enemyTeamFightActorList = m_battleTeams[ fightActor.EnemyTeamId ].m_fightActorList;//敌军
            var ownTeamFightActorList = m_battleTeams[ fightActor.TeamId ].m_fightActorList;//自己军

            int minDistance = int.MaxValue;
            Vector2D? result = null;

            //循环迭代所有行
            for( int line = 0; line < BattleFieldDefine.GridLineCount; line++ )
            {
                // Only lines holding a living enemy are considered. Candidate grids are the
                // shooter's own team grids in that line.
                if( enemyTeamFightActorList.Exists( delegate ( FightActor elem )
                {
                    return !elem.IsDead && elem.GetCurrentLine() == line;
                } ) )//这一行有敌军
                {
                    List<Vector2D> teamLineGridList = BattleFieldDefine.GetGridListByTeamIdAndLineIndex( fightActor.TeamId, line );//自军的这一行
                    foreach( Vector2D lineGrid in teamLineGridList )//该格子没有被预约挪位或者预约挪位的己军已经死掉
                    {
                        var reservedShooter = m_gridReserveOccupys[ lineGrid.X, lineGrid.Y ];
                        // A grid reserved by a living actor is skipped, even if that actor is this
                        // shooter.
                        if( reservedShooter != null && !reservedShooter.IsDead )
                        {
                            continue;
                        }
                        // A grid is also skipped when another living teammate is standing in it,
                        // judged by mapping the teammate's location to a grid.
                        if( ownTeamFightActorList.Exists( delegate ( FightActor elem ) //此格子中仍然有己军
                        {
                            var index = BattleFieldDefine.GetGridIndexByLocation( elem.CurrLocation );
                            return elem != fightActor && !elem.IsDead && index == lineGrid && index != null;
                        } ) )
                        {
                            continue;
                        }
                        // The nearest remaining grid by squared distance wins, with ties keeping
                        // the first found. The result is null when no line offers a free grid.
                        int tempDistance = Vector2D.DistancePow( fightActor.CurrLocation, BattleFieldDefine.GetLocationByGlobalGridIndex( lineGrid.X, lineGrid.Y ) );
                        if( tempDistance < minDistance )
                        {
                            minDistance = tempDistance;
                            result = lineGrid;
                        }
                    }
                }
            }
            return result;
        }

        public void SetReserveGridByShooter( Vector2D grid, FightActor shooter )
        {
            // Only shooter actors can reserve; for any other profession this call changes nothing.
            if( shooter.ProfessionType == ProfessionType.ProfessionType_Shooter )
            {
                m_gridReserveOccupys[ grid.X, grid.Y ] = shooter;
                shooter.ReserveChangeLineGrid = grid;
            }
        }

        public void ClearReserveGridByShooter( FightActor shooter )
        {
            // Clears only the grid recorded on the shooter, then drops the shooter's record so a
            // second call changes nothing.
            if( shooter.ReserveChangeLineGrid.HasValue )
            {
                m_gridReserveOccupys[ shooter.ReserveChangeLineGrid.Value.X, shooter.ReserveChangeLineGrid.Value.Y ] = null;
                shooter.ReserveChangeLineGrid = null;
            }
        }

        public void AddGlobalProcess( ProcessBase process )
        {
            // A process added while TickGlobalProcess is running still ticks in that same frame.
            m_globalProcessList.Add( process );
        }

        public void RemoveGlobalProcess( ProcessBase process )
        {
            // Removal is applied at the end of the next TickGlobalProcess. List.Remove drops only
            // the first matching entry per queued removal.
            m_removedGlobalProcessList.Add( process );
        }

        public int GetTeamKillCount( int teamId )
        {
            var team = m_battleTeams[ teamId ];
            return team.m_killCount;
        }

        public virtual void OnTeamMemberBeKill( FightActor deadActor, FightActor srcActor)
        {
            // Credits the kill to the other team and records the dead actor. Every other listed
            // member of the dead actor's team, including any already marked dead, is told which
            // actor did the killing.
            m_battleTeams[ deadActor.EnemyTeamId ].m_killCount++;
            m_deadActorList.Add( deadActor );
            BattleTeam team = m_battleTeams[ deadActor.TeamId ];
            foreach( var elem in team.m_fightActorList )
            {
                if( elem != deadActor )
                {
                    elem.FireEventOnFriendBeKill( srcActor, deadActor );
                }
            }
        }
	}

}
