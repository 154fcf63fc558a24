namespace Quaterex.ProjectM.Core
{
    /// <summary>
    /// Difficulty of a PvE instance on the client, with the values of Config.InstanceDifficultType.
    /// </summary>
    public enum PveInstanceDifficultyType
    {
        PIDT_Easy = 1,
        PIDT_Hard = 2,
        PIDT_Hell = 3,
    }
}
