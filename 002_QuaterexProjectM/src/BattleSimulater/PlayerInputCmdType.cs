namespace Quaterex.ProjectM.BattleSimulater
{
    /// <summary>What a recorded player input asks the battle to do.</summary>
    public enum PlayerInputCmdType
    {
        PlayerInputCmdType_Invalid = 0,
        /// <summary>SrcActor casts its active skill.</summary>
        PlayerInputCmdType_CastActiveSkill = 1,
        /// <summary>SrcActor moves to DestGridIndex (exchanging with its occupant) or DestLocation.</summary>
        PlayerInputCmdType_Move2Grid = 2,
    }
}
