/*
 * Wires the announcement edit dialog's close and confirm buttons to events: confirm passes the
 * input field's current text to EventOnConfirmButton, and ClearContext drops both subscriber lists
 * before the base cleanup.
 */
using System;
using UnityEngine;

/// <summary>
/// 帮派公告修改控制
/// </summary>
public class GuildAnnouncementChangeUIController : UIControllerBase
{

    [AutoBind]
    public UIButton CloseButton;
    [AutoBind]
    public UIButton ConfirmButton;    
    [AutoBind]
    public UIInput AnnouncementChangeInput;   

    [HideInInspector]
    public event Action EventOnCloseButtonClick;    
    [HideInInspector]
    public event Action<string> EventOnConfirmButton;


    public void Awake()
    {        
        UIEventListener.Get(CloseButton.gameObject).onClick += OnCloseButtonClick;      
        UIEventListener.Get(ConfirmButton.gameObject).onClick += OnConfirmButton;
    }

    public override void ClearContext()
    {
        EventOnCloseButtonClick = null;
        EventOnConfirmButton = null;

        base.ClearContext();
    }

    private void OnCloseButtonClick(GameObject go)
    {
        if (EventOnCloseButtonClick != null)
        {
            EventOnCloseButtonClick();
        }
    }

    private void OnConfirmButton(GameObject go)
    {
        if (EventOnConfirmButton != null)
        {
            // The text is sent as typed, with no trimming or empty check here, so any validation
            // falls to the subscriber.
            EventOnConfirmButton(AnnouncementChangeInput.value);
        }
    }


}
