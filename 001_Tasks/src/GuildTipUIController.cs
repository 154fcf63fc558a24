/// <summary>
/// Promotion tip window of the guild detail screen; its content is the prefab's.
/// </summary>
public class GuildTipUIController : UIControllerBase
{
}
