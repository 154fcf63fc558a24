using System;
using UnityEngine;
using Quaterex.ProjectM.Core;

/// <summary>
/// One row of the login server list. A click on the row reports the row itself; the owner reads the
/// server it shows from ServerItem.
/// </summary>
public class LoginServerListItemUIController : UIControllerBase
{
    [AutoBind]
    public UIButton ServerItemButton;

    [AutoBind]
    public UILabel ServerNameLabel;

    public ServerListItem ServerItem { get; private set; }

    [HideInInspector]
    public event Action<LoginServerListItemUIController> EventOnSeverListItemButtonClick;

    public void Awake()
    {
        UIEventListener.Get(ServerItemButton.gameObject).onClick += OnServerItemButtonClick;
    }

    public void SetServerName(string serverName)
    {
        ServerNameLabel.text = serverName;
    }

    /// <summary>
    /// The row switches to the given server, which later clicks report.
    /// </summary>
    public void SwitchMode(ServerListItem serverListItem)
    {
        ServerItem = serverListItem;
    }

    public override void ClearContext()
    {
        EventOnSeverListItemButtonClick = null;
        base.ClearContext();
    }

    private void OnServerItemButtonClick(GameObject go)
    {
        if (EventOnSeverListItemButtonClick != null)
            EventOnSeverListItemButtonClick(this);
    }
}
