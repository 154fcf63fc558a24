/// <summary>
/// The road picture of an adventure path.
/// </summary>
public enum AdventrueRoadType
{
    Highway,
    FootPath,
    Desert,
    Hell,
}
