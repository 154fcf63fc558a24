/*
 * Animates one bonus drop. InitBonus picks the sprite by the boss flag and aims the attached
 * position tweens; tween finish callbacks then report back through two events.
 * OnAlphaChangeFinished reports the start position for a special effect. OnBonusMoveFinished
 * reports the boss flag and destroys the object.
 */
using UnityEngine;

public class PveBattleBonusAnimationController : UIControllerBase
{
    #region properties & members
    /// <summary>
    /// Height of the first hop: a tween with no delay moves from _from to 35 units above it, for
    /// example from (10, 20, 0) to (10, 55, 0).
    /// </summary>
    private float bounceHeight = 35f;

    private Vector3 mBasePosition;
    private bool mIsBossBonus;

    public bool IsBossBonus
    {
        set
        {
            mIsBossBonus = value;
            GetComponent<UISprite>().spriteName = ClientDefine.GetBonusSpriteNameWithType(mIsBossBonus);
        }
    }
    #endregion

    #region callback events
    public delegate void OnBonusSpecialEffectHandler(PveBattleBonusAnimationController _bonusCtrl, Vector3 _effectPos);
    public event OnBonusSpecialEffectHandler OnBonusSpecialEffectEvent;

    public delegate void OnBonusMoveEndHandler(PveBattleBonusAnimationController _bonusCtrl, bool _isBossBonus);
    public event OnBonusMoveEndHandler OnBonusMoveEndEvent;
    #endregion

    #region implement of super class
    public override void ClearContext()
    {
    }
    #endregion

    #region tween events
    public void OnAlphaChangeFinished()
    {
        if (OnBonusSpecialEffectEvent != null)
            OnBonusSpecialEffectEvent(this, mBasePosition);
    }

    public void OnBonusMoveFinished()
    {
        if (OnBonusMoveEndEvent != null)
            OnBonusMoveEndEvent(this, mIsBossBonus);
        Destroy(this.gameObject);
    }
    #endregion

    #region public methods
    public void InitBonus(bool _isBossDrop, Vector3 _from, Vector3 _to)
    {
        IsBossBonus = _isBossDrop;
        mBasePosition = _from;
        transform.localScale = Vector3.one;
        TweenPosition[] tweenPos = GetComponents<TweenPosition>();
        foreach (var item in tweenPos)
        {
            // The delay decides each tween's role: delayed tweens carry the bonus to _to, and
            // undelayed ones play the upward bounce.
            if (item.delay > float.Epsilon)
            {
                item.from = _from;
                item.to = _to;
            }
            else
            {
                item.from = _from;
                item.to = new Vector3(_from.x, _from.y + bounceHeight, _from.z);
            }
        }
    }
    #endregion
}
