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
        InProject,
    }

    public AutoBindAttribute()
    {
    }

    public AutoBindAttribute(string path)
    {
    }

    public AutoBindAttribute(string path, BindRange range)
    {
    }

    public AutoBindAttribute(string path, InitState initState, bool optional)
    {
    }
}
