/*
 * Creates a new PveBattleRandomBallContext bound to the given PvE battle on each call.
 */
using Quaterex.ProjectM.LogicData;

namespace Quaterex.ProjectM.BattleSimulater
{
    class RandomballProcessFactory
    {
        public static PveBattleRandomBallContext CreateRandomBall(PveBattle battle)
        {
            return new PveBattleRandomBallContext(battle);
        }
    }
}
