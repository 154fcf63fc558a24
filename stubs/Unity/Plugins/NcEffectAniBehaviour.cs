// Stand-in for the effect plug-in's (FXMaker) NcEffectAniBehaviour.
using UnityEngine;

/// <summary>An effect animation; no effect is drawn here.</summary>
public class NcEffectAniBehaviour : MonoBehaviour
{
    public void ResetAnimation() { }

    public void ResumeAnimation() { }
}
