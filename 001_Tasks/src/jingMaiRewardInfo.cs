/// <summary>
/// One row of the meridian reward list: the meridian's id (compared with the current one), its
/// name and the text of the property it grants.
/// </summary>
public class jingMaiRewardInfo
{
    public int JingMaiID;
    public string Name;
    public string propertyStr;
}
