/*
 * Shows a static bonus icon whose sprite follows the boss flag through ClientDefine, and keeps
 * that flag readable.
 */
using UnityEngine;

public class PveBattleBonusItemController : UIControllerBase
{
    #region properties
    private bool mIsBossBonus;
    public bool IsBossBonus
    {
        set
        {
            mIsBossBonus = value;
            GetComponent<UISprite>().spriteName = ClientDefine.GetBonusSpriteNameWithType(mIsBossBonus);
        }
        get { return mIsBossBonus; }
    }
    #endregion

    #region implement of super class
    public override void ClearContext()
    {
    }
    #endregion
}
