/// <summary>
/// The Adventure entry; its prefab has its own look, its behaviour is the base entry's.
/// </summary>
public class PVEEventAdventureItemController : PVEEventItemController
{
}
