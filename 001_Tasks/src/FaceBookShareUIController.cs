/*
 * Shows a share prompt with two reward counts and passes clicks on its three buttons to
 * subscribers as events that carry the controller itself.
 */
using UnityEngine;

public class FaceBookShareUIController : UIControllerBase {

    #region context

    /// <summary>
    /// Awake reads each button's gameObject, so all three button fields must be assigned before
    /// Awake runs.
    /// </summary>
    [AutoBind]
    public UILabel ShareRewardLabel;
    [AutoBind]
    public UILabel FirstShareRewardLabel;
    [AutoBind]
    public UIButton CloseButton;
    [AutoBind]
    public UIButton ConfirmButton;
    [AutoBind]
    public UIButton CannelButton;

    #endregion

    #region event

    public event System.Action<FaceBookShareUIController> EventOnCloseButtonClick;
    public event System.Action<FaceBookShareUIController> EventOnConfirmButtonClick;
    public event System.Action<FaceBookShareUIController> EventOnCannelButtonClick;


    public void Awake() {
        UIEventListener.Get(CloseButton.gameObject).onClick += OnCloseButtonClick;
        UIEventListener.Get(ConfirmButton.gameObject).onClick += OnConfirmButtonClick;
        UIEventListener.Get(CannelButton.gameObject).onClick += OnCannelButtonClick;
    }

    /// <summary>
    /// Removes every subscriber from the three events; the button listeners added in Awake stay
    /// attached, so later clicks reach no handler.
    /// </summary>
    public void AutoEventClearContext() {
        EventOnCloseButtonClick = null;
        EventOnConfirmButtonClick = null;
        EventOnCannelButtonClick = null;
    }

    /// <summary>
    /// The null check stops a click with no subscribers from throwing; the clicked GameObject is
    /// ignored.
    /// </summary>
    private void OnCloseButtonClick(GameObject go) {
        if (EventOnCloseButtonClick != null) {
            EventOnCloseButtonClick(this);
        }
    }
    private void OnConfirmButtonClick(GameObject go) {
        if (EventOnConfirmButtonClick != null) {
            EventOnConfirmButtonClick(this);
        }
    }

    private void OnCannelButtonClick(GameObject go) {
        if (EventOnCannelButtonClick != null) {
            EventOnCannelButtonClick(this);
        }
    }
    #endregion


    /// <summary>
    /// Shows the counts as plain integers: arguments 5 and 2 display "5" in the first-share label
    /// and "2" in the share label.
    /// </summary>
    public void InitFaceBookShare(int firstShareRewardCount ,int shareRewardCount) {
        FirstShareRewardLabel.text = firstShareRewardCount.ToString();
        ShareRewardLabel.text = shareRewardCount.ToString();
    }

    internal void ShowAndHide(bool isShow) {
        gameObject.SetActive(isShow);
    }
}
