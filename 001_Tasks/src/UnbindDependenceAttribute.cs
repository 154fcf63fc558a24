using System;

/// <summary>
/// Marks a project-asset reference (an InProject AutoBind) that is not tracked as a bind dependency of the prefab.
/// </summary>
[AttributeUsage(AttributeTargets.Field)]
public class UnbindDependenceAttribute : Attribute
{
}
