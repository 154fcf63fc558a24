/*
 * PvP battle simulation context that adds nothing to BattleSimCtx beyond its parameterless
 * constructor.
 */
namespace Quaterex.ProjectM.BattleSimulater
{
    public class PvpBattleSimCtx : BattleSimCtx
    {
        public PvpBattleSimCtx() : base()
        {

        }
    }
}
