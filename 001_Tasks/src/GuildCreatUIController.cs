/*
 * Drives the guild creation dialog: SetCreateGuildInfo writes the creation price and VIP level
 * into their labels, the create button raises EventOnCreateButtonClick with the name field's
 * current text, and the close button raises EventOnCloseButtonClick.
 */
using System;
using UnityEngine;

/// <summary>
/// 帮派创建界面控制
/// </summary>
public class GuildCreatUIController : UIControllerBase
{

    [AutoBind]
    public UIButton CloseButton;
    [AutoBind]
    public UIButton CreateButton;
    [AutoBind]
    public UILabel CreateGuildPriceLabel;
    [AutoBind]
    public UILabel VIPNumberLabel;
    [AutoBind]
    public UIInput GuildNameInput;	

    [HideInInspector]
    public event Action<string> EventOnCreateButtonClick;
    [HideInInspector]
    public event Action EventOnCloseButtonClick;

    public void Awake()
    {
        UIEventListener.Get(CreateButton.gameObject).onClick += OnCreateButtonClick;
        UIEventListener.Get(CloseButton.gameObject).onClick += OnCloseButtonClick;
    }

    public override void ClearContext()
    {
        // Both events are cleared before base.ClearContext, so a reused dialog keeps no
        // subscribers from its previous owner.
        EventOnCreateButtonClick = null;
        EventOnCloseButtonClick = null;

        base.ClearContext();
    }

    public void SetCreateGuildInfo(int money, int vipLevel)
    {
        CreateGuildPriceLabel.text = money.ToString();
        VIPNumberLabel.text = vipLevel.ToString();
    }

    /// <summary>
    /// Only deactivates the object; unlike ClearContext, it keeps the event subscribers and the
    /// typed name.
    /// </summary>
    internal void HideAndClean()
    {        
        gameObject.SetActive(false);        
    }

    private void OnCreateButtonClick(GameObject go)
    {
        if (EventOnCreateButtonClick != null)
        {
            EventOnCreateButtonClick(GuildNameInput.value);
        }
    }

    private void OnCloseButtonClick(GameObject go)
    {
        if (EventOnCloseButtonClick != null)
        {
            EventOnCloseButtonClick();
        }
    }

}
