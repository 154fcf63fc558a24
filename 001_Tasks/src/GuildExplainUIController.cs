/*
 * Relays close-button clicks to whoever subscribes to the close event, and shows or hides the
 * panel by toggling its game object.
 */
using System;
using UnityEngine;

public class GuildExplainUIController : UIControllerBase
{
    [AutoBind]
    public UIButton CloseButton;

    #region UI调用事件   
    [HideInInspector]
    public event Action EventOnCloseButtonClick;

    public void Awake()
    {
        // CloseButton must already be assigned when Awake runs, since the handler is attached
        // here.
        UIEventListener.Get(CloseButton.gameObject).onClick += OnCloseButtonClick;
    }
    #endregion

    #region 页面动画相关
    internal void Show()
    {
        this.gameObject.SetActive(true);
    }

    internal void Hide()
    {
        this.gameObject.SetActive(false);
    }
    #endregion

    #region 页面功能逻辑方法
    private void OnCloseButtonClick(GameObject go)
    {
        // With no subscribers the event is null, so the click is ignored.
        if (EventOnCloseButtonClick != null)
        {
            EventOnCloseButtonClick();
        }
    }
    #endregion
}
