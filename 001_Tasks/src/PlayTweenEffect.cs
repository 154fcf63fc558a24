/*
 * Collects every UITweener, ParticleSystem and NcEffectAniBehaviour under this object and drives
 * them together as one effect. Awake gathers them, then uses mEffectStartStyle either to rewind
 * everything to its start or to jump the tweens to their end. RePlay activates the object and
 * restarts all three kinds of effect. Hide only deactivates the object.
 */
using UnityEngine;
using System.Collections;

public class PlayTweenEffect : MonoBehaviour
{
    /// <summary>
    /// Filled by GetEffects, which Awake always calls, so any arrays set in the Inspector are
    /// replaced.
    /// </summary>
    public UITweener[] TweenList;

    public ParticleSystem[] ParticleSystemLis;
    public NcEffectAniBehaviour[] NcAnimationList;

    public EffectStartStyle mEffectStartStyle;
 
    private void Awake()
    {
        GetEffects();

        if (mEffectStartStyle == EffectStartStyle.None)
        {
            Reset();
        }
        else if (mEffectStartStyle == EffectStartStyle.Last)
        {
            ToLast();
        }
    }

    private void Start()
    {
    }
    /// <summary>
    /// 获取所有特效
    /// </summary>
    private void GetEffects()
    {
        // Passing true also finds components on inactive children, so effects that start hidden
        // can still be reset and replayed.
        TweenList = gameObject.GetComponentsInChildren<UITweener>(true);
        ParticleSystemLis = gameObject.GetComponentsInChildren<ParticleSystem>(true);
        NcAnimationList = gameObject.GetComponentsInChildren<NcEffectAniBehaviour>(true);
    }
    /// <summary>
    /// 重置特效
    /// </summary>
    public void Reset()
    {
        if (TweenList != null)
        {
            for (int i = 0; i < TweenList.Length; i++)
            {
                UITweener tween = TweenList[i];
                if(tween == null)
                {
                    continue;
                }
                // A TweenPosition with a nonzero delay is left where it is and only disabled.
                // Every other tween is sampled at factor 0 and finished, which snaps it to its
                // start value.
                if (tween is TweenPosition && tween.delay != 0)
                {
                }
                else
                {
                    tween.Sample(0, true);
                }
                tween.enabled = false;
            }
        }

        if (ParticleSystemLis != null)
        {
            for (int i = 0; i < ParticleSystemLis.Length; i++)
            {
                ParticleSystemLis[i].Clear();
                ParticleSystemLis[i].Stop();
            }
        }

        if (NcAnimationList != null)
        {
            for (int i = 0; i < NcAnimationList.Length; i++)
            {
                NcAnimationList[i].ResetAnimation();
            }
        }
    }
    public void ToLast()
    {
        if (TweenList != null)
        {
            for (int i = 0; i < TweenList.Length; i++)
            {
                UITweener tween = TweenList[i];
                if (tween == null)
                {
                    continue;
                }
                // Sampling at 1 puts each tween at its end value, and disabling it stops any
                // further animation.
                tween.Sample(1, true);
                tween.enabled = false;
            }
        }
    }

    /// <summary>
    /// 重播特效
    /// </summary>
    public void RePlay()
    {
        gameObject.SetActive(true);

        // The arrays are gathered again only when one of them is null. Empty arrays are kept as
        // they are.
        if (NcAnimationList == null || ParticleSystemLis == null || TweenList == null)
        {
            GetEffects();
        }

        RePlayAllTween();
        RePlayParticleSystem();
        RePlayNcAnimation();

        // Cancels any DelayHide coroutine still pending from an earlier call.
        StopAllCoroutines();
        if (!gameObject.activeSelf)
        {
            StartCoroutine(DelayHide(3.0f));
        }
    }

    /// <summary>
    /// 隐藏
    /// </summary>
    public void Hide()
    {
        gameObject.SetActive(false);
    }
    #region 内部调用
    /// <summary>
    /// 重播所有Tween
    /// </summary>
    private void RePlayAllTween()
    {
        for (int i = 0; i < TweenList.Length; i++)
        {
            RePlayTween(TweenList[i]);
        }
    }
    /// <summary>
    /// 重播所有粒子系统
    /// </summary>
    private void RePlayParticleSystem()
    {
        for (int i = 0; i < ParticleSystemLis.Length; i++)
        {
            // Calling Stop before Play restarts emission even when the system is already running.
            // Unlike Reset, this does not clear the particles already alive.
            ParticleSystemLis[i].Stop();
            ParticleSystemLis[i].Play();
        }
    }
    /// <summary>
    /// 重播所有NC动画
    /// </summary>
    private void RePlayNcAnimation()
    {
        for (int i = 0; i < NcAnimationList.Length; i++)
        {
            NcAnimationList[i].ResumeAnimation();
        }
    }
    /// <summary>
    /// 重播Tween动画
    /// </summary>
    /// <param name="tween"></param>
    private void RePlayTween(UITweener tween)
    {
        if(tween == null)
        {
            return;
        }
        tween.enabled = true;
        // Rewinding before Play(true) makes a tween that has already finished start again from its
        // beginning.
        tween.ResetToBeginning();
        tween.Play(true);
    }

    IEnumerator DelayHide(float time)
    {
        // The coroutine ends after this wait and changes nothing itself.
        yield return new WaitForSeconds(time);
    }
    #endregion
}
