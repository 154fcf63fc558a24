/*
 * Shows one of three panels for a meridian reward entry, chosen by a state code, and writes the
 * same meridian name and property name into the labels of every panel, so the hidden ones stay in
 * step. The public overload forwards to a private one that also takes a property number.
 */
using UnityEngine;

public class CardInfoJingMainRewardUIController : UIControllerBase
{
    [AutoBind]
    public GameObject JinMaiUnlock;
    [AutoBind]
    public GameObject JinMaiLock;
    [AutoBind]
    public GameObject JingMaiClearRoot;

    #region unlock

    [AutoBind]
    public UILabel UnlockPropertyNum;
    [AutoBind]
    public UILabel UnlockPropertyName;
    [AutoBind]
    public UILabel UnlockJingMaiName;

    #endregion

    #region lock

    [AutoBind]
    public UILabel LockPropertyNum;
    [AutoBind]
    public UILabel LockPropertyName;
    [AutoBind]
    public UILabel LockJingMaiName;

    #endregion

    #region clear

    [AutoBind]
    public UILabel ClearPropertyNum;
    [AutoBind]
    public UILabel ClearPropertyName;
    [AutoBind]
    public UILabel ClearJingMaiName;

    #endregion

    /// <summary>
    /// 设置经脉属性数据
    /// </summary>
    /// <param name="JingMaiName">Jing mai name.</param>
    /// <param name="propertyNam">Property nam.</param>
    /// <param name="state">1 已经打通 2 已经解锁 3 没有解锁</param>
    public void SetJingMaiRewardInfo(string JingMaiName, string propertyNam, int state)
    {
        // Passes zero as the number; it is written to the labels but never shown.
        SetJingMaiRewardInfo(JingMaiName, propertyNam, 0, state);
    }

    private void SetJingMaiRewardInfo(string JingMaiName, string propertyNam, int propertyNum, int state)
    {
        // Code 1 shows the cleared panel, 2 the unlocked one and 3 the locked one; any other value
        // hides all three.
        JingMaiClearRoot.SetActive(state == 1);
        JinMaiUnlock.SetActive(state == 2);
        JinMaiLock.SetActive(state == 3);

        UnlockPropertyName.text = propertyNam;
        LockPropertyName.text = propertyNam;
        ClearPropertyName.text = propertyNam;

        UnlockPropertyNum.text = propertyNum.ToString();
        LockPropertyNum.text = propertyNum.ToString();
        ClearPropertyNum.text = propertyNum.ToString();

        // The number labels are hidden after being filled, on every call.
        UnlockPropertyNum.gameObject.SetActive(false);
        LockPropertyNum.gameObject.SetActive(false);
        ClearPropertyNum.gameObject.SetActive(false);

        UnlockJingMaiName.text = JingMaiName;
        LockJingMaiName.text = JingMaiName;
        ClearJingMaiName.text = JingMaiName;
    }
}
