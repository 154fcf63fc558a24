/// <summary>
/// The event waiting at the end of an adventure path.
/// </summary>
public enum AdventrueEventType
{
    Materials,
    CommonGold,
    RareGold,
    Monster,
    Coin,
    Boss,
    Goddess,
    Assassination,
    PardonTest,
}
