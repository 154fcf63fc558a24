using System;
using UnityEngine;

/// <summary>
/// A reward box on a dungeon's progress bar. State 2 (progress reached the box's threshold) shows
/// the open box, any other state the closed one. A click reports the box to the handler the screen
/// handed over.
/// </summary>
public class PveInstanceLevelsBoxItemController : UIControllerBase
{
    [AutoBind]
    public UIButton BoxButton;
    [AutoBind]
    public GameObject BoxClose;
    [AutoBind]
    public GameObject BoxOpened;
    [AutoBind]
    public UILabel ProgressLabel;

    public int BoxProgressValue { get; private set; }
    public int BoxItemId { get; private set; }

    private Action<PveInstanceLevelsBoxItemController> _onBoxItemClick;

    public void Awake()
    {
        UIEventListener.Get(BoxButton.gameObject).onClick += OnBoxButtonClick;
    }

    public override void ClearContext()
    {
        _onBoxItemClick = null;
        base.ClearContext();
    }

    internal void SetBoxProgressValue(int percent)
    {
        BoxProgressValue = percent;
    }

    internal void SetBoxState(int state)
    {
        BoxClose.SetActive(state != 2);
        BoxOpened.SetActive(state == 2);
    }

    internal void SetBoxItemId(int itemId)
    {
        BoxItemId = itemId;
    }

    internal void SetBoxItemClickEvent(Action<PveInstanceLevelsBoxItemController> onClick)
    {
        _onBoxItemClick = onClick;
    }

    internal void SetProgressStr(string str)
    {
        ProgressLabel.text = str;
    }

    internal void SetBoxPosition(Vector3 position)
    {
        transform.localPosition = position;
    }

    private void OnBoxButtonClick(GameObject go)
    {
        if (_onBoxItemClick != null)
        {
            _onBoxItemClick(this);
        }
    }
}
