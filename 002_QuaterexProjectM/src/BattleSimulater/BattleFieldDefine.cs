using System;
using System.Collections.Generic;

namespace Quaterex.ProjectM.BattleSimulater
{
    /// <summary>
    /// Field layout: 6 grid columns by 3 lines, centred on (0,0). Team 0 holds columns 3..5 (+X side,
    /// front column 3), team 1 columns 0..2 (front column 2). Each grid splits into 3x3 AI cells.
    /// </summary>
    public static class BattleFieldDefine
    {
        public const int GridColummCount = 3;
        public const int GridLineCount = 3;
        public const int GridSize = 240;
        public const int AiGridSize = GridSize / 3;
        public const int MaxGridLocationX = GridColummCount * GridSize;
        public const int MaxGridLocationY = GridLineCount * GridSize / 2;
        public const int AiGridMaxCountX = 3 * GridColummCount * 2;
        public const int AiGridMaxCountY = 3 * GridLineCount;
        /// <summary>Border entrants start one grid beyond the field; projectiles fly to LocationXMax.</summary>
        public const int LocationXMax = MaxGridLocationX + 2 * GridSize;

        public static readonly int[] TeamDirections = { -1, 1 };

        public static readonly Vector2D[,] GridLocations = new Vector2D[GridColummCount * 2, GridLineCount];
        public static readonly Vector2D[,] TeamStartLocations = new Vector2D[2, GridLineCount];
        public static readonly Vector2D[][] TeamGridIndexToGridIndex = new Vector2D[2][];
        public static readonly Vector2D[][][] NearBoardAiGridSearchSeq = new Vector2D[2][][];

        static BattleFieldDefine()
        {
            for (int x = 0; x < GridColummCount * 2; x++)
            {
                for (int y = 0; y < GridLineCount; y++)
                {
                    GridLocations[x, y] = new Vector2D(x * GridSize - MaxGridLocationX + GridSize / 2, GetLocationYByLineIndex(y));
                }
            }
            for (int team = 0; team < 2; team++)
            {
                var grids = new List<Vector2D>();
                for (int x = 0; x < GridColummCount; x++)
                {
                    for (int y = 0; y < GridLineCount; y++)
                    {
                        grids.Add(TransformTeamLocalGrid2Global(team, x, y));
                    }
                }
                TeamGridIndexToGridIndex[team] = grids.ToArray();

                NearBoardAiGridSearchSeq[team] = new Vector2D[GridLineCount][];
                for (int line = 0; line < GridLineCount; line++)
                {
                    TeamStartLocations[team, line] = new Vector2D(-TeamDirections[team] * (MaxGridLocationX + GridSize), GetLocationYByLineIndex(line));
                    // The two back grids of the line, from the board inward, middle AI row first.
                    var seq = new List<Vector2D>();
                    for (int i = 0; i < 6; i++)
                    {
                        int aiX = team == 0 ? AiGridMaxCountX - 1 - i : i;
                        foreach (int row in new[] { 1, 0, 2 })
                        {
                            seq.Add(new Vector2D(aiX, line * 3 + row));
                        }
                    }
                    NearBoardAiGridSearchSeq[team][line] = seq.ToArray();
                }
            }
        }

        /// <summary>Local x 0 is the team's front column.</summary>
        public static Vector2D TransformTeamLocalGrid2Global(int teamId, int x, int y)
        {
            return new Vector2D(teamId == 0 ? GridColummCount + x : GridColummCount - 1 - x, y);
        }

        public static Vector2D GetLocationByGlobalGridIndex(int x, int y)
        {
            return GridLocations[x, y];
        }

        /// <summary>Grid borders belong to the grid on their +X / +Y side; off the field gives null.</summary>
        public static Vector2D? GetGridIndexByLocation(Vector2D location)
        {
            int x = location.X + MaxGridLocationX, y = location.Y + MaxGridLocationY;
            if (x < 0 || y < 0 || x >= 2 * MaxGridLocationX || y >= 2 * MaxGridLocationY)
            {
                return null;
            }
            return new Vector2D(x / GridSize, y / GridSize);
        }

        /// <summary>
        /// As GetGridIndexByLocation, also taking points up to half an AI cell below the field's lower
        /// edges (whose AI cell then still computes as 0); border entry points give null.
        /// </summary>
        public static Vector2D? GetGridIndexByLocationWithTolerance(Vector2D location)
        {
            const int tolerance = AiGridSize / 2;
            if (location.X < -MaxGridLocationX && location.X >= -MaxGridLocationX - tolerance)
            {
                location.X = -MaxGridLocationX;
            }
            if (location.Y < -MaxGridLocationY && location.Y >= -MaxGridLocationY - tolerance)
            {
                location.Y = -MaxGridLocationY;
            }
            return GetGridIndexByLocation(location);
        }

        public static List<Vector2D> GetGridListByTeamIdAndLineIndex(int teamId, int line)
        {
            var grids = new List<Vector2D>();
            for (int x = 0; x < GridColummCount; x++)
            {
                grids.Add(TransformTeamLocalGrid2Global(teamId, x, line));
            }
            return grids;
        }

        public static bool IsGridInTeamSide(Vector2D grid, int teamId)
        {
            return teamId == 0 ? grid.X >= GridColummCount : grid.X < GridColummCount;
        }

        public static bool IsLocationInGrids(Vector2D location)
        {
            return GetGridIndexByLocation(location) != null;
        }

        /// <summary>Inside the flight zone (|X| strictly below LocationXMax); ignoreY skips the Y bound.</summary>
        public static bool IsLocationValid(Vector2D location, bool ignoreY)
        {
            return Math.Abs(location.X) < LocationXMax && (ignoreY || Math.Abs(location.Y) < MaxGridLocationY + GridSize);
        }

        public static int GetLocationYByLineIndex(int line)
        {
            return (line - 1) * GridSize;
        }

        /// <summary>Line 0..2 from Y; points beyond the field count to the nearest line.</summary>
        public static int GetLineIndexByLocationY(int y)
        {
            return y < -GridSize / 2 ? 0 : (y >= GridSize / 2 ? 2 : 1);
        }
    }

    public static class ConstDefine
    {
        public const int BattleTeamFightingCount = 5;
        /// <summary>No special AI in ConfBattleWaveMonsterInfo.SpecialAIId.</summary>
        public const int AiInfoIdInvalid = 0;
        /// <summary>ms before a PvP skill ball that the listener is told it is coming.</summary>
        public const int PVPSkillBallPreNtfTime = 1000;
        /// <summary>Move speed in units per second at a speed multiplier of 10000.</summary>
        public const int BaseMoveSpeed = 240;
        public const int PveSkillBallMax = 5;
    }
}
