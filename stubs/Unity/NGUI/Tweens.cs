// Stand-in for the NGUI plug-in's tweens: UITweener, TweenScale, TweenPosition, TweenAlpha.
using System.Collections.Generic;
using UnityEngine;

/// <summary>Plays once while enabled: after delay seconds its factor moves 0..1 (or back) over duration seconds,
/// then it disables itself and runs onFinished.</summary>
public abstract class UITweener : MonoBehaviour
{
    public float delay;
    public float duration = 1f;
    public List<EventDelegate> onFinished = new List<EventDelegate>();

    float mFactor;
    bool mForward = true;
    bool mStarted;
    float mDelayLeft;

    void Update()
    {
        if (!mStarted)
        {
            mStarted = true;
            mDelayLeft = delay;
        }
        if (mDelayLeft > 0f)
        {
            mDelayLeft -= Time.deltaTime;
            if (mDelayLeft > 0f) return;
        }
        float step = duration > 0f ? Time.deltaTime / duration : 1f;
        mFactor += mForward ? step : -step;
        bool finished = mForward ? mFactor >= 1f : mFactor <= 0f;
        Sample(mFactor, finished);
        if (finished)
        {
            mFactor = mForward ? 1f : 0f;
            enabled = false;
            EventDelegate.Execute(onFinished);
        }
    }

    /// <summary>Shows the tween at factor (0 = from, 1 = to).</summary>
    public void Sample(float factor, bool isFinished)
    {
        OnUpdate(factor < 0f ? 0f : factor > 1f ? 1f : factor, isFinished);
    }

    protected abstract void OnUpdate(float factor, bool isFinished);

    /// <summary>Back to the start of the current direction; the delay applies again.</summary>
    public void ResetToBeginning()
    {
        mStarted = false;
        mFactor = mForward ? 0f : 1f;
        Sample(mFactor, false);
    }

    public void Play(bool forward)
    {
        mForward = forward;
        enabled = true;
    }

    public void PlayForward() { Play(true); }

    /// <summary>Makes the callback the only onFinished entry.</summary>
    public void SetOnFinished(EventDelegate.Callback del) { EventDelegate.Set(onFinished, del); }
}

public class TweenScale : UITweener
{
    public Vector3 from = Vector3.one;
    public Vector3 to = Vector3.one;

    protected override void OnUpdate(float factor, bool isFinished) { transform.localScale = Vector3.Lerp(from, to, factor); }
}

public class TweenPosition : UITweener
{
    public Vector3 from;
    public Vector3 to;

    protected override void OnUpdate(float factor, bool isFinished) { transform.localPosition = Vector3.Lerp(from, to, factor); }
}

/// <summary>Fades the widget on its object.</summary>
public class TweenAlpha : UITweener
{
    public float from = 1f;
    public float to = 1f;

    protected override void OnUpdate(float factor, bool isFinished)
    {
        var widget = gameObject.FindComponent(typeof(UIWidget)) as UIWidget;
        if (widget != null) widget.alpha = from + (to - from) * factor;
    }
}
