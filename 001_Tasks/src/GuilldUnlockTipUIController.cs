/// <summary>
/// Confirm tip for unlocking a guild dungeon; its content is the prefab's.
/// </summary>
public class GuilldUnlockTipUIController : UIControllerBase
{
}
