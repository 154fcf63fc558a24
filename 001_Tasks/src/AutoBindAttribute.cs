using System;

/// <summary>
/// Prefab-binding metadata: the editor resolves the field into the prefab (a child by the field's name or by
/// path, or with <see cref="BindRange.InProject"/> a project asset such as "Assets/.../X.prefab"). At run time the
/// reference comes from the prefab.
/// </summary>
[AttributeUsage(AttributeTargets.Field)]
public class AutoBindAttribute : Attribute
{
    public enum InitState
    {
        NotInit,
        NotExist,
    }

    public enum BindRange
    {
        InPrefab,
        InProject,
    }

    public AutoBindAttribute()
    {
    }

    public AutoBindAttribute(string path)
    {
        Path = path;
    }

    public AutoBindAttribute(string path, BindRange range)
    {
        Path = path;
        Range = range;
    }

    public AutoBindAttribute(string path, InitState initState, bool optional)
    {
        Path = path;
        State = initState;
        Optional = optional;
    }

    /// <summary>Child name or path, or asset path; null binds the child named like the field.</summary>
    public string Path { get; private set; }

    public BindRange Range { get; private set; }

    public InitState State { get; private set; }

    public bool Optional { get; private set; }
}
