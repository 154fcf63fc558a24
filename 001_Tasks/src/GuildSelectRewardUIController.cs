/// <summary>
/// Guild-dungeon pass reward choice panel; the detail screen only shows and hides it.
/// </summary>
public class GuildSelectRewardUIController : UIControllerBase
{
}
