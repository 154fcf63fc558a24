namespace Quaterex.ProjectM.BattleSimulater
{
    /// <summary>
    /// The simulator's log and assert, kept internal so client files that import this namespace
    /// still reach UnityEngine.Debug.
    /// </summary>
    internal static class Debug
    {
        public static void WriteLine(string message)
        {
            System.Diagnostics.Debug.WriteLine(message);
        }

        public static void Assert(bool condition, string message)
        {
            System.Diagnostics.Debug.Assert(condition, message);
        }
    }
}
