// Stand-in for the NGUI plug-in's NGUITools helpers.
using UnityEngine;

public static class NGUITools
{
    /// <summary>Instantiates the prefab as a child of parent (it wakes only if the parent is active).</summary>
    public static GameObject AddChild(GameObject parent, GameObject prefab)
    {
        return (GameObject)Cloner.Clone(prefab, parent != null ? parent.transform : null);
    }

    public static void SetActive(GameObject go, bool state)
    {
        if (go != null) go.SetActive(state);
    }
}
