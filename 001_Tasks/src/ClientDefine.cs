/// <summary>
/// Client-side constants shared by the screens.
/// </summary>
public static class ClientDefine
{
    /// <summary>
    /// The sprite of a battle bonus drop: the boss one or the normal one.
    /// </summary>
    public static string GetBonusSpriteNameWithType(bool isBoss)
    {
        return isBoss ? "PveBattleBonusBoss" : "PveBattleBonusNormal";
    }
}
