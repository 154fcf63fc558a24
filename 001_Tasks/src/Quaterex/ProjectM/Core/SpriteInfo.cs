namespace Quaterex.ProjectM.Core
{
    /// <summary>
    /// Where a sprite is drawn from: its atlas and its name in that atlas. Screens receive them in a
    /// dictionary keyed by the picture name the config gives.
    /// </summary>
    public class SpriteInfo
    {
        public UIAtlas atlas;
        public string spriteName;
    }
}
