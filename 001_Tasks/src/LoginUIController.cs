/*
 * Drives the login screen by relaying NGUI button clicks to public C# events that an outside
 * controller subscribes to, and by offering setters that push text, progress and server data into
 * the bound widgets. SwitchMode picks which of ten panels is visible: it hides them all, then
 * shows the one named by a mode string. The user-terms dialog and the account, register and
 * tourist buttons are toggled separately. Each UpdateServerList call destroys the cached server
 * buttons and builds new ones from a prefab; their clicks come back through
 * EventOnServerItemButtonClick. ClearContext drops every outside subscriber, but the button wiring
 * made in Awake stays.
 */
using System.Collections.Generic;
using System;
using UnityEngine;

public class LoginUIController : UIControllerBase
{
    [AutoBind]
    public UILabel VersionValueLabel;

    [AutoBind]
    public GameObject WaitForLoginRoot;

    [AutoBind]
    public UILabel AccountNameLabel;

    [AutoBind]
    public GameObject ButtonBG;

    [AutoBind]
    public UIButton AccountNameButton;

    [AutoBind]
    public UILabel ServerNameLabel;

    [AutoBind]
    public UIButton EnterGameButton;

    [AutoBind]
    public UIButton RegisterButton;

    [AutoBind]
    public UIButton ServerButton;

    [AutoBind]
    public GameObject LoginInputRoot;

    [AutoBind]
    public UIInput AccountInput;

    [AutoBind]
    public UIInput PasswardInput;

    [AutoBind]
    public UIButton LoginInputCloseButton;

    [AutoBind]
    public UIButton LoginInputLoginButton;

    [AutoBind]
    public UIButton LoginInputRegisterButton;

    [AutoBind]
    public GameObject LoginMsgRoot;

    [AutoBind]
    public UILabel LoginMsgLabel;

    [AutoBind]
    public TweenScale LoginMsgBodyRoot;

    [AutoBind]
    public UILabel LoginMsgLabelTips;
    
    [AutoBind]
    public GameObject ReconnectMsgRoot;

    [AutoBind]
    public TweenScale ReconnectMsgBodyRoot;

    [AutoBind]
    public UILabel ReconnectMsgLabel;

    [AutoBind]
    public UIButton ReconnectButton;

    [AutoBind]
    public GameObject RegisterRoot;

    [AutoBind]
    public UIButton RegisterCloseButton;

    [AutoBind]
    public UIButton RegisterAndLoginButton;

    [AutoBind]
    public GameObject ServerListRoot;

    [AutoBind]
    public GameObject AllServerRoot;

    [AutoBind]
    public GameObject RecentServerRoot;

    /// <summary>
    /// Loaded from the project assets rather than found in the hierarchy; CreateServerButton
    /// instantiates it once per server entry under either the recent or the all-servers grid.
    /// </summary>
    [UnbindDependence]
    [AutoBind("Assets/ArtistAssets/Prefabs/UI/ServerListItemUIPrefab.prefab", AutoBindAttribute.BindRange.InProject)]
    public GameObject ServerListItemUIPrefab;

    [AutoBind]
    public UIButton SeverListCloseButton;

    [AutoBind]
    public GameObject UpdateConfirmMsgRoot;

    [AutoBind]
    public UILabel UpdateSizeLabel;

    [AutoBind]
    public UIButton UpdateMsgCancelButton;

    [AutoBind]
    public UIButton UpdateMsgConfirmButton;

    [AutoBind]
    public GameObject UpdateingRoot;

    [AutoBind]
    public UIProgressBar UpdateProcessBar;

    [AutoBind]
    public UILabel UpdateProcessBarLabel;

    [AutoBind]
    public UILabel UpdateSpeedLabel;

    [AutoBind]
    public UILabel UpdateingMsgLabel;

    [AutoBind]
    public GameObject ServerAnnouncementRoot;

    [AutoBind]
    public UILabel ServerAnnouncementLabel;

    [AutoBind]
    public UIButton ServerAnnouncementConfirmButton;

    [AutoBind]
    public GameObject RedownloadMsgRoot;

    [AutoBind]
    public GameObject RedownloadCorfirmButton;

    [AutoBind]
    public UIButton Baidu91EventButton;

    [AutoBind]
    public UIButton TouristLoginButton;

    [AutoBind]
    public GameObject UserTermsRoot;

    [AutoBind]
    public UILabel UserTermsLabel;

    [AutoBind]
    public UITextList UserTermsArea;

    [AutoBind]
    public UIButton UserTermsDisagreeButton;

    [AutoBind]
    public UIButton UserTermsAgreeButton;

    [AutoBind]
    public UIToggle UserTermsNoMoreShow;
   
    /// <summary>
    /// Mirrors the "no more show" toggle and is written only by
    /// OnUserTermsNoMoreShowToggleValueChanged; callers read it after the agree or disagree event
    /// to decide whether to show the terms again.
    /// </summary>
    [HideInInspector]
    public bool IsUserTermsNoMore = false;

    /// <summary>
    /// ShowUserTermsDialog appends each entry to the text list in order, so it must be non-null
    /// before the dialog opens or the foreach throws.
    /// </summary>
    public List<string> UserTerms;

    /// <summary>
    /// Starts as null and changes only through SwitchMode, so it always names the last requested
    /// mode, even one that SwitchMode did not recognize.
    /// </summary>
    [HideInInspector]
    public string Mode  {
        private set;
        get;
    }

    /// <summary>
    /// Holds the server buttons made by the last UpdateServerList call so the next call can clear
    /// their handlers and destroy them; it is not shared with anything else.
    /// </summary>
    List<LoginServerListItemUIController> _loginServerListItemUIControllerCache = new List<LoginServerListItemUIController>();


    #region cnotroller event
    /// <summary>
    /// Each event below is raised by the matching private handler only when it has subscribers, so
    /// an unsubscribed button click does nothing.
    /// </summary>
    [HideInInspector]
    public event Action EventOnReconnectButtonClick;

    [HideInInspector]
    public event Action EventOnEnterGameButtonClick;

    [HideInInspector]
    public event Action EventOnRegisterButtonClick;

    [HideInInspector]
    public event Action EventOnSelectServerButtonClick;

    [HideInInspector]
    public event Action<LoginServerListItemUIController> EventOnServerItemButtonClick;

    [HideInInspector]
    public event Action EventOnAccountNameButtonClick;

    [HideInInspector]
    public event Action EventOnSeverListCloseButtonClick;

    [HideInInspector]
    public event Action EventOnLoginInputCloseButtonClick;

    [HideInInspector]
    public event Action EventOnLoginInputLoginButtonClick;

    [HideInInspector]
    public event Action EventOnLoginInputRegisterButtonClick;

    [HideInInspector]
    public event Action EventOnRegisterCloseButtonClick;

    [HideInInspector]
    public event Action EventOnRegisterAndLoginButtonClick;

    [HideInInspector]
    public event Action EventOnUpdateMsgCancelButtonClick;

    [HideInInspector]
    public event Action EventOnUpdateMsgConfirmButtonClick;

    [HideInInspector]
    public event Action EventOnRedownloadCorfirmButtonClick;

    [HideInInspector]
    public event Action EventOnServerAnnoucementConfirmButtonClick;

    [HideInInspector]
    public event Action EventOnBaidu91EventButtonClick;

    [HideInInspector]
    public event Action EventOnTouristLoginButtonClick;

    [HideInInspector]
    public event Action EventOnUserTermsAgreeButtonClick;

    [HideInInspector]
    public event Action EventOnUserTermsDisagreeButtonClick;


    #endregion

    /// <summary>
    /// Hooks every button's NGUI click listener to a private relay, plus the terms toggle's change
    /// callback; Awake runs once per component, so these hooks are not duplicated.
    /// </summary>
    public void Awake()
    {
        UIEventListener.Get(ReconnectButton.gameObject).onClick += OnReconnectButtonClick;

        UIEventListener.Get(EnterGameButton.gameObject).onClick += OnEnterGameButtonClick;
        UIEventListener.Get(RegisterButton.gameObject).onClick += OnRegisterButtonClick;

        UIEventListener.Get(ServerButton.gameObject).onClick += OnServerButtonClick;
        UIEventListener.Get(AccountNameButton.gameObject).onClick += OnAccountNameButtonClick;

        UIEventListener.Get(SeverListCloseButton.gameObject).onClick += OnSeverListCloseButtonClick;

        UIEventListener.Get(LoginInputCloseButton.gameObject).onClick += OnLoginInputCloseButtonClick;
        UIEventListener.Get(LoginInputLoginButton.gameObject).onClick += OnLoginInputLoginButtonClick;
        UIEventListener.Get(LoginInputRegisterButton.gameObject).onClick += OnLoginInputRegisterButtonClick;

        UIEventListener.Get(RegisterCloseButton.gameObject).onClick += OnRegisterCloseButtonClick;
        UIEventListener.Get(RegisterAndLoginButton.gameObject).onClick += OnRegisterAndLoginButtonClick;

        UIEventListener.Get(UpdateMsgCancelButton.gameObject).onClick += OnUpdateMsgCancelButtonClick;
        UIEventListener.Get(UpdateMsgConfirmButton.gameObject).onClick += OnUpdateMsgConfirmButtonClick;

        UIEventListener.Get(RedownloadCorfirmButton.gameObject).onClick += OnRedownloadCorfirmButton;

        UIEventListener.Get(ServerAnnouncementConfirmButton.gameObject).onClick += OnServerAnnoucementConfirmButtonClick;
        UIEventListener.Get(Baidu91EventButton.gameObject).onClick += OnBaidu91EventButtonClick;
        UIEventListener.Get(TouristLoginButton.gameObject).onClick += OnTouristLoginButtonClick;

        UIEventListener.Get(UserTermsAgreeButton.gameObject).onClick += OnUserTermsAgreeButtonClick;
        UIEventListener.Get(UserTermsDisagreeButton.gameObject).onClick += OnUserTermsDisagreeButtonClick;

        EventDelegate.Add(UserTermsNoMoreShow.onChange, OnUserTermsNoMoreShowToggleValueChanged);
    }

    #region controller function

    /// <summary>
    /// Shows one panel at a time: all ten mode panels are hidden first, then the one for the mode
    /// is turned on. UserTermsRoot is not among them, so the terms dialog can stay open over any
    /// mode.
    /// </summary>
    public void SwitchMode(string mode)
    {
        // Asking for the current mode again changes nothing, so a repeated "LoginMsg" or
        // "ReconnectMsg" call does not replay the pop-in tween; switch to another mode first if a
        // replay is needed.
        if (Mode == mode)
            return;
        Mode = mode;
        WaitForLoginRoot.SetActive(false);
        LoginInputRoot.SetActive(false);
        LoginMsgRoot.SetActive(false);
        ReconnectMsgRoot.SetActive(false);
        RegisterRoot.SetActive(false);
        ServerListRoot.SetActive(false);
        UpdateConfirmMsgRoot.SetActive(false);
        UpdateingRoot.SetActive(false);
        RedownloadMsgRoot.SetActive(false);
        ServerAnnouncementRoot.SetActive(false);


        switch (Mode)
        {
            case "WaitForLogin":
                WaitForLoginRoot.SetActive(true);
                break;
            case "LoginInput":
                LoginInputRoot.SetActive(true);
                break;
            case "LoginMsg":
                LoginMsgRoot.SetActive(true);
                // The scale tween is rewound and enabled so the message body animates in again
                // each time this panel opens.
                LoginMsgBodyRoot.enabled = true;
                LoginMsgBodyRoot.ResetToBeginning();
                break;
            case "ReconnectMsg":
                ReconnectMsgRoot.SetActive(true);
                ReconnectMsgBodyRoot.ResetToBeginning();
                ReconnectMsgBodyRoot.enabled = true;
                break;
            case "UpdateConfirmMsg":
                UpdateConfirmMsgRoot.SetActive(true);
                break;
            case "Updateing":
                UpdateingRoot.SetActive(true);
                break;
            case "RedownloadMsg":
                RedownloadMsgRoot.SetActive(true);
                break;
            case "ServerList":
                ServerListRoot.SetActive(true);
                break;
            case "Register":
                RegisterRoot.SetActive(true);
                break;
            case "ServerAnnouncement":
                ServerAnnouncementRoot.SetActive(true);
                break;
            // An unknown string leaves every panel hidden and is still stored in Mode, so calling
            // again with that same string returns early without logging.
            default:
                Debug.LogError("unkonw mode " + mode);
                break;
        }
    }

	/// <summary>
	/// Rebuilds the server picker. The first two arguments are optional recent servers placed under
	/// RecentServerRoot, and every entry of ServerListInfo goes under AllServerRoot. ServerListInfo
	/// must be non-null. For example, one recent server plus a list of five gives six new buttons
	/// in the cache.
	/// </summary>
	public void UpdateServerList( Quaterex.ProjectM.Core.ServerListItem serverListItem,  Quaterex.ProjectM.Core.ServerListItem serverListItemSecond,List<Quaterex.ProjectM.Core.ServerListItem> ServerListInfo)
    {
        // The old buttons must go first, or every refresh would stack a second copy of the list
        // under the grids.
        ClecarServerListItemButton();
        bool isRecentServerItem = true;

        if (serverListItem != null)
        {
            LoginServerListItemUIController serverListItemUIController = CreateServerButton(serverListItem, isRecentServerItem);
            _loginServerListItemUIControllerCache.Add(serverListItemUIController);
        }

        if (serverListItemSecond != null)
        {
            LoginServerListItemUIController serverListItemUIController = CreateServerButton(serverListItemSecond, isRecentServerItem);
            _loginServerListItemUIControllerCache.Add(serverListItemUIController);
        }

        //后台服务器列表的情况
		foreach (Quaterex.ProjectM.Core.ServerListItem item in ServerListInfo)
        {
            // Called with the default argument, so these buttons are placed under AllServerRoot.
            LoginServerListItemUIController serverListItemUIController = CreateServerButton(item);
            _loginServerListItemUIControllerCache.Add(serverListItemUIController);
        }


        // The grids are only flagged here; NGUI lays out the new children on its next grid update
        // rather than at this moment.
        RecentServerRoot.GetComponent<UIGrid>().repositionNow = true;
        AllServerRoot.GetComponent<UIGrid>().repositionNow = true;
    }

    /// <summary>
    /// Unhooks each cached button through its ClearContext before destroying its GameObject, then
    /// empties the cache so the same buttons are not handled twice.
    /// </summary>
    void ClecarServerListItemButton()
    {
        foreach (var item in _loginServerListItemUIControllerCache)
        {
            item.ClearContext();
            GameObject.Destroy(item.gameObject);
        }
        _loginServerListItemUIControllerCache.Clear();
    }

    /// <summary>
    /// Instantiates the prefab as a child of the chosen grid, fills in the server name and
    /// per-server state, and subscribes this controller so a click on the item is relayed upward.
    /// If the prefab lacks the item controller, the object is still created but null is returned.
    /// </summary>
    LoginServerListItemUIController CreateServerButton( Quaterex.ProjectM.Core.ServerListItem item, bool isLastLoginServer = false)
    {
        GameObject go;
        if (isLastLoginServer)
            go = NGUITools.AddChild(RecentServerRoot, ServerListItemUIPrefab);
        else
            go = NGUITools.AddChild(AllServerRoot, ServerListItemUIPrefab);

        LoginServerListItemUIController controller = go.GetComponent<LoginServerListItemUIController>();
        // Without this check a prefab missing the component would throw here; the caller still
        // adds the returned value to the cache.
        if (controller != null)
        {
            controller.SetServerName(item.ServerName);
            controller.SwitchMode(item);
            controller.EventOnSeverListItemButtonClick += OnServerItemButtonClick;
        }
        return controller;
    }




    /// <summary>
    /// A server's own announcement wins. The common text is used only when that announcement is
    /// null or empty; server itself must be non-null.
    /// </summary>
    public void SetServerAnnouncement( Quaterex.ProjectM.Core.ServerListItem server, string commonServerAnnouncement)
    {
        if (string.IsNullOrEmpty(server.Announcement))
        {
            ServerAnnouncementLabel.text = commonServerAnnouncement;
        }
        else
        {
            ServerAnnouncementLabel.text = server.Announcement;
        }
    }

    public void SetVersion(string version)
    {
        VersionValueLabel.text = version;
    }

    /// <summary>
    /// Shows the account-name button in place of the register button. SetRegisterButtonActive does
    /// the opposite, and both turn the shared background on.
    /// </summary>
    public void SetLoginAccountName(string accountName)
    {
        ButtonBG.SetActive(true);
        AccountNameButton.gameObject.SetActive(true);
        AccountNameLabel.text = accountName;
        RegisterButton.gameObject.SetActive(false);
    }

    public void SetRegisterButtonActive()
    {
        ButtonBG.SetActive(true);
        AccountNameButton.gameObject.SetActive(false);
        RegisterButton.gameObject.SetActive(true);
    }


    public void SetLoginServerName(string serverName)
    {
        ServerNameLabel.text = serverName;
    }

    public string GetAccountInput()
    {
        return AccountInput.value;
    }

    public string GetPasswardInput()
    {
        return PasswardInput.value;
    }

    public void SetAccountInput(string _userId)
    {
        AccountInput.value = _userId;
    }

    public void SetPasswardInput(string _passwd)
    {
        PasswardInput.value = _passwd;
    }

    public void SetLoginMsg(string msg)
    {
        LoginMsgLabel.text = msg;
    }

    public void SetLoginTips(string tips)
    {
        LoginMsgLabelTips.text = tips;
    }

    public void SetReconnectMsg(string msg)
    {
        ReconnectMsgLabel.text = msg;
    }
    
    /// <summary>
    /// Formats a download size for the update prompt. Sizes above 1048576 bytes are shown in MB,
    /// all others in KB, both with two decimals. For example, 2621440 gives "2.50 MB" and 5000
    /// gives "4.88 KB"; exactly 1048576 stays in KB as "1024.00 KB".
    /// </summary>
    public void SetUpdateSize(long bytes)
    {
        // Values below 11, including zero and negatives, are raised to 11, so the smallest label
        // is "0.01 KB".
        bytes = bytes < 11 ? 11 : bytes;

        var sizeLabel = bytes > 1048576 ? string.Format("{0:f2} MB", bytes * 1f / 1048576f) : string.Format("{0:f2} KB", bytes * 1f / 1024f);
        UpdateSizeLabel.text = sizeLabel;
    }

    /// <summary>
    /// Expects a fraction from 0 to 1. The bar takes it as is, and the "p1" format multiplies it by
    /// 100 for the label, so 0.4567 shows as about 45.7 percent.
    /// </summary>
    public void SetUpdateProcess(float percent)
    {
        UpdateProcessBar.value = percent;
        UpdateProcessBarLabel.text = string.Format("{0:p1}", percent);
    }

    /// <summary>
    /// No unit conversion is done here: the value is printed with two decimals and a "k/s" suffix,
    /// so callers must already pass kilobytes per second.
    /// </summary>
    public void SetUpdateSpeed(float kbSpeed)
    {
        UpdateSpeedLabel.text = string.Format("{0:f2} k/s", kbSpeed);
    }

    public void SetUpdateMsg(string msg)
    {
        UpdateingMsgLabel.text = msg;
    }

    /// <summary>
    /// Hides the account button, the register button and their background together, unlike the two
    /// setters above, which always turn the background on.
    /// </summary>
    public void HideAccountNameButton()
    {
        NGUITools.SetActive(AccountNameButton.gameObject, false);
        NGUITools.SetActive(RegisterButton.gameObject, false);
        NGUITools.SetActive(ButtonBG, false);
    }

    public void ShowUserTermsDialog()
    {
        // The text list is emptied first, so a second open shows the terms once.
        UserTermsArea.Clear();
        foreach (var each in UserTerms)
        {
            UserTermsArea.Add(each);
        }
        // Resets the scroll to 0 through the base class's deferred call instead of at once, after
        // the list has been refilled.
        ExcuteNextUpdate(() =>
            {
                UserTermsArea.scrollValue = 0;
            }, 2); 
        // Every opening starts with the toggle off; if it was on, the change callback hooked in
        // Awake also sets IsUserTermsNoMore back to false.
        UserTermsNoMoreShow.value = false;
        UserTermsRoot.SetActive(true);
    }

    public void HideUserTermsDialog()
    {
        UserTermsRoot.SetActive(false);
    }
    #endregion





    #region UI event handler
    private void OnReconnectButtonClick(GameObject go)
    {

        if ( EventOnReconnectButtonClick != null)
            EventOnReconnectButtonClick();
    }

    /// <summary>
    /// Public because CreateServerButton subscribes it to each item's click event; it hands the
    /// clicked item controller on to subscribers.
    /// </summary>
    public void OnServerItemButtonClick(LoginServerListItemUIController ctrl)
    {

        if( EventOnServerItemButtonClick != null)
            EventOnServerItemButtonClick(ctrl);
    }


    private void OnEnterGameButtonClick(GameObject go)
    {

        if( EventOnEnterGameButtonClick != null)
            EventOnEnterGameButtonClick();
    }

    private void OnRegisterButtonClick(GameObject go)
    {
        if( EventOnRegisterButtonClick != null)
            EventOnRegisterButtonClick();
    }

    private void OnServerButtonClick(GameObject go)
    {
        if( EventOnSelectServerButtonClick != null)
            EventOnSelectServerButtonClick();
    }

    private void OnAccountNameButtonClick(GameObject go)
    {
        if( EventOnAccountNameButtonClick != null)
            EventOnAccountNameButtonClick();
    }

    private void OnSeverListCloseButtonClick(GameObject go)
    {
        if( EventOnSeverListCloseButtonClick != null)
            EventOnSeverListCloseButtonClick();
    }

    private void OnLoginInputCloseButtonClick(GameObject go)
    {
        if( EventOnLoginInputCloseButtonClick != null)
            EventOnLoginInputCloseButtonClick();
    }

    private void OnLoginInputLoginButtonClick(GameObject go)
    {
        if( EventOnLoginInputLoginButtonClick != null)
            EventOnLoginInputLoginButtonClick();
    }

    private void OnLoginInputRegisterButtonClick(GameObject go)
    {
        if( EventOnLoginInputRegisterButtonClick != null)
            EventOnLoginInputRegisterButtonClick();
    }

    private void OnRegisterCloseButtonClick(GameObject go)
    {
        if( EventOnRegisterCloseButtonClick != null)
            EventOnRegisterCloseButtonClick();
    }

    private void OnRegisterAndLoginButtonClick(GameObject go)
    {
        if( EventOnRegisterAndLoginButtonClick != null)
            EventOnRegisterAndLoginButtonClick();
    }


    private void OnUpdateMsgCancelButtonClick(GameObject go)
    {
        if( EventOnUpdateMsgCancelButtonClick != null)
            EventOnUpdateMsgCancelButtonClick(); 
    }

    private void OnUpdateMsgConfirmButtonClick(GameObject go)
    {
        if( EventOnUpdateMsgConfirmButtonClick != null)
            EventOnUpdateMsgConfirmButtonClick();
    }

    private void OnRedownloadCorfirmButton(GameObject go)
    {
        if( EventOnRedownloadCorfirmButtonClick != null)
            EventOnRedownloadCorfirmButtonClick();
    }

    private void OnServerAnnoucementConfirmButtonClick(GameObject go)
    {
        if( EventOnServerAnnoucementConfirmButtonClick != null)
            EventOnServerAnnoucementConfirmButtonClick();
    }

    private void OnBaidu91EventButtonClick(GameObject go)
    {
        if (EventOnBaidu91EventButtonClick != null)
            EventOnBaidu91EventButtonClick();
    }

    private void OnTouristLoginButtonClick(GameObject go)
    {
        if (EventOnTouristLoginButtonClick != null)
            EventOnTouristLoginButtonClick();
    }

    private void OnUserTermsAgreeButtonClick(GameObject go)
    {
        if (EventOnUserTermsAgreeButtonClick != null)
            EventOnUserTermsAgreeButtonClick();
    }

    private void OnUserTermsDisagreeButtonClick(GameObject go)
    {
        if (EventOnUserTermsDisagreeButtonClick != null)
            EventOnUserTermsDisagreeButtonClick();
    }

    /// <summary>
    /// Keeps IsUserTermsNoMore in step with the toggle whenever NGUI reports a change, including
    /// changes made in code by ShowUserTermsDialog.
    /// </summary>
    private void OnUserTermsNoMoreShowToggleValueChanged()
    {
        IsUserTermsNoMore = UserTermsNoMoreShow.value;
    }

    #endregion

    /// <summary>
    /// Drops every outside subscriber to all twenty events so a released screen holds no stale
    /// callbacks. The NGUI click hooks from Awake are left in place and keep relaying into the
    /// now-empty events.
    /// </summary>
    public override void ClearContext()
    {
        EventOnReconnectButtonClick = null;
        EventOnEnterGameButtonClick = null;
        EventOnRegisterButtonClick = null;
        EventOnSelectServerButtonClick = null;
        EventOnServerItemButtonClick = null;
        EventOnAccountNameButtonClick = null;
        EventOnLoginInputCloseButtonClick = null;
        EventOnLoginInputLoginButtonClick = null;
        EventOnLoginInputRegisterButtonClick = null;
        EventOnRegisterCloseButtonClick = null;
        EventOnRegisterAndLoginButtonClick = null;
        EventOnUpdateMsgCancelButtonClick = null;
        EventOnUpdateMsgConfirmButtonClick = null;
        EventOnRedownloadCorfirmButtonClick = null;
        EventOnServerAnnoucementConfirmButtonClick = null;
        EventOnBaidu91EventButtonClick = null;
        EventOnUserTermsAgreeButtonClick = null;
        EventOnUserTermsDisagreeButtonClick = null;
        EventOnSeverListCloseButtonClick = null;
        EventOnTouristLoginButtonClick = null;
    }

    public void ShowBaidu91EventButton(bool _show)
    {
        NGUITools.SetActive(Baidu91EventButton.gameObject, _show);
    }

    /// <summary>
    /// The shared button background is shown only when the tourist button is hidden, and hidden
    /// when it is shown.
    /// </summary>
    public void ShowTouristLoginButton(bool _show)
    {
        NGUITools.SetActive(TouristLoginButton.gameObject, _show);
        ButtonBG.SetActive(!_show);
    }
}
