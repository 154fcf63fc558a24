/*
 * Displays the player's stats panel: gold, money, level, experience, VIP level, name, head
 * portrait, and the energy and strength values with their timers. Awake wires four buttons to
 * click handlers that raise public events, hides the anti-addiction and real-name buttons, and
 * moves the check button to a fixed spot. Callers fill the labels through the Set methods and
 * subscribe to the events, which ClearContext removes.
 */
using System;
using UnityEngine;
using Quaterex;
using Quaterex.ProjectM.Core;

public class PlayerInfoUIController : UIControllerBase
{
    #region UIComponentDefines
    [AutoBind]
    public UIButton CheckButton;
    [AutoBind]
    public UIButton CloseButton;
    [AutoBind]
    public UIButton NameChangeButton;
    [AutoBind]
    public UIButton PrivilegeButton;
    [AutoBind]
    public UIButton AntiAddictionButton;
    [AutoBind]
    public UIButton RealNameButton;

    [AutoBind]
    public UILabel EnergyNextIncTimeLabel;
    [AutoBind]
    public UILabel EnergyValueLabel;
    [AutoBind]
    public UILabel EnergyFullTimeLabel;

    [AutoBind]
    public UISprite CharacterHeadSprite;

    [AutoBind]
    public UILabel GoldValueLabel;
    [AutoBind]
    public UILabel MoneyValueLabel;
    [AutoBind]
    public UILabel EXPValueLabel;
    [AutoBind]
    public UILabel LevelValueLabel;
    [AutoBind]
    public UILabel NameValueLabel;
    [AutoBind]
    public UILabel VipValueLabel;
    [AutoBind]
    public UILabel StrengthNextIncTimeLabel;
    [AutoBind]
    public UILabel StrengthValueLabel;
    [AutoBind]
    public UILabel StrengthFullTimeLabel;

    #endregion

    #region Method

    /// <summary>
    /// Hiding the two buttons and placing CheckButton at a fixed local position happen once here,
    /// overriding whatever the prefab set for them.
    /// </summary>
    private void Awake()
    {
        Debug.Log("PlayerInfoUI Controller");
        UIEventListener.Get(CheckButton.gameObject).onClick += OnCheckButtonClick;
        UIEventListener.Get(CloseButton.gameObject).onClick += this.OnCloseButtonClick;
        UIEventListener.Get(NameChangeButton.gameObject).onClick += this.OnNameChangeButtonClick;
        UIEventListener.Get(PrivilegeButton.gameObject).onClick += this.OnPrivilegeButtonClick;

        NGUITools.SetActive(AntiAddictionButton.gameObject, false);
        NGUITools.SetActive(RealNameButton.gameObject, false);
        CheckButton.transform.localPosition = new Vector3(-21.3f, -224.0f, 0);
    }

    /// <summary>
    /// Removes every subscriber of all six events, so a reused panel raises nothing for an earlier
    /// caller.
    /// </summary>
    public override void ClearContext()
    {
        EventOnGalleryButtonClick = null;
        EventOnCloseButtonClick = null;
        EventOnNameChangeButtonClick = null;
        EventOnPrivilegeButtonClick = null;
        EventOnAntiAddictionButtonClick = null;
        EventOnRealNameRegisterButtonClick = null;
    }

    /// <summary>
    /// Time labels use the 24-hour HH:mm:ss pattern on the time of day only, so 14:05:09 on any
    /// date shows as 14:05:09 and the date part is dropped.
    /// </summary>
    public void SetEnergyNextIncTime(DateTime dateTime)
    {
        EnergyNextIncTimeLabel.text = dateTime.ToString("HH:mm:ss");
    }

    public void SetEnergyFullTimeLabel(DateTime dateTime)
    {
        EnergyFullTimeLabel.text = dateTime.ToString("HH:mm:ss");
    }

    /// <summary>
    /// Energy, strength and experience are shown as current over maximum through GetMaxCurrStr.
    /// </summary>
    public void SetEnergyValueLabel(int value, int maxVlue)
    {
        EnergyValueLabel.text = GetMaxCurrStr(value, maxVlue);
    }

    public void SetStrengthNextIncTimeLabel(DateTime dateTime)
    {
        StrengthNextIncTimeLabel.text = dateTime.ToString("HH:mm:ss");
    }

    public void SetStrengthFullTimeLabel(DateTime dateTime)
    {
        StrengthFullTimeLabel.text = dateTime.ToString("HH:mm:ss");
    }

    public void SetStrengthValueLabel(int value, int maxValue)
    {
        StrengthValueLabel.text = GetMaxCurrStr(value, maxValue);
    }

    /// <summary>
    /// Formats the values without checking them, so 130 and 120 give 130/120 and negative values
    /// pass through unchanged.
    /// </summary>
    private string GetMaxCurrStr(int value, int maxValue)
    {
        return string.Format("{0}/{1}", value, maxValue);
    }

    /// <summary>
    /// Sets both the atlas and the sprite name from spriteInfo, so a head from a different atlas
    /// switches the atlas too.
    /// </summary>
    public void SetCharacterHead(SpriteInfo spriteInfo)
    {
        CharacterHeadSprite.atlas = spriteInfo.atlas;
        CharacterHeadSprite.spriteName = spriteInfo.spriteName;
    }

    /// <summary>
    /// Plain integer text with no grouping separators, so 1500 shows as 1500.
    /// </summary>
    public void SetGoldValueLabel(int value)
    {
        GoldValueLabel.text = value.ToString();
    }

    public void SetMoneyValueLabel(int value)
    {
        MoneyValueLabel.text = value.ToString();
    }

    public void SetEXPValueLabel(int value,int maxValue)
    {
        EXPValueLabel.text = GetMaxCurrStr(value, maxValue);
    }

    public void SetLevelValueLabel(int value)
    {
        LevelValueLabel.text = value.ToString();
    }

    public void SetNameValueLabel(string value)
    {
        NameValueLabel.text = value;
    }

    public void SetVipValueLabel(int value)
    {
        VipValueLabel.text = value.ToString();
    }

    #endregion

    #region UIEvent

    public event Action EventOnGalleryButtonClick;
    /// <summary>
    /// Clicks on CheckButton raise EventOnGalleryButtonClick.
    /// </summary>
    private void OnCheckButtonClick(GameObject go)
    {
        if (EventOnGalleryButtonClick != null)
        {
            EventOnGalleryButtonClick();
        }
    }

    public event Action EventOnCloseButtonClick;
    /// <summary>
    /// Each handler ignores the clicked object and raises its event only when at least one
    /// subscriber is attached.
    /// </summary>
    private void OnCloseButtonClick(GameObject go)
    {
        if (this.EventOnCloseButtonClick != null)
        {
            this.EventOnCloseButtonClick();
        }
    }

    public event Action EventOnNameChangeButtonClick;
    private void OnNameChangeButtonClick(GameObject go)
    {
        if (this.EventOnNameChangeButtonClick != null)
        {
            this.EventOnNameChangeButtonClick();
        }
    }

    public event Action EventOnPrivilegeButtonClick;
    private void OnPrivilegeButtonClick(GameObject go)
    {
        if (this.EventOnPrivilegeButtonClick != null)
        {
            this.EventOnPrivilegeButtonClick();
        }
    }

    public event Action EventOnAntiAddictionButtonClick;
    private void OnAntiAddictionQueryButtonClick(GameObject go)
    {
    }

    public event Action EventOnRealNameRegisterButtonClick;
    private void OnRealNameRegisterButtonClick(GameObject go)
    {
    }


    #endregion
}
