// Stand-in for the effect plug-in's (FXMaker) NcEffectBehaviour and NcEffectAniBehaviour.
using UnityEngine;

public class NcEffectBehaviour : MonoBehaviour
{
}

/// <summary>An effect animation: its time runs while it plays; ResetAnimation rewinds and holds it,
/// ResumeAnimation plays it on.</summary>
public class NcEffectAniBehaviour : NcEffectBehaviour
{
    float mAnimationTime;
    bool mPaused;

    public void ResetAnimation()
    {
        mAnimationTime = 0f;
        mPaused = true;
    }

    public void ResumeAnimation() { mPaused = false; }

    void Update()
    {
        if (!mPaused) mAnimationTime += Time.deltaTime;
    }
}
