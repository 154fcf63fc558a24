/// <summary>
/// How PlayTweenEffect sets its effects at Awake: None resets them to their start, Last jumps them to
/// their end.
/// </summary>
public enum EffectStartStyle
{
    None = 0,
    Last = 1,
}
