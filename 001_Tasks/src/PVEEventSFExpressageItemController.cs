/// <summary>
/// The SFExpressage entry; its prefab has its own look, its behaviour is the base entry's.
/// </summary>
public class PVEEventSFExpressageItemController : PVEEventItemController
{
}
