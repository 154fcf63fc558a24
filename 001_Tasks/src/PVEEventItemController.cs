using System;
using Quaterex.ProjectM.Core;
using UnityEngine;

/// <summary>
/// One entry of the PvE event hub: its function, lock mark, selection highlight, the shared arrow
/// and a select effect that runs the owner's action when it ends.
/// </summary>
public class PVEEventItemController : UIControllerBase
{
    [AutoBind("BGSprite")]
    public UISprite bgSprite;
    [AutoBind("BGSprite")]
    public TweenScale selectTween;
    [AutoBind("LockSprite")]
    public GameObject lockSprite;
    [AutoBind("SelectedSprite")]
    public GameObject selectedSprite;
    [AutoBind("ArrowRoot")]
    public GameObject arrowRoot;

    [HideInInspector]
    public UIFunctionType PVEEventType { get; set; }

    public void SetItemLockState(bool isLocked)
    {
        lockSprite.SetActive(isLocked);
    }

    public void SetSelectedState(bool isSelected)
    {
        selectedSprite.SetActive(isSelected);
    }

    public int GetItemWidth()
    {
        return bgSprite.width;
    }

    public void StartItemSelectEffect(Action onClick)
    {
        selectTween.SetOnFinished(() =>
        {
            if (onClick != null)
            {
                onClick();
            }
        });
        selectTween.ResetToBeginning();
        selectTween.enabled = true;
    }

    public void SetArrowGameObject(GameObject arrow)
    {
        arrow.transform.parent = arrowRoot.transform;
        arrow.transform.localPosition = Vector3.zero;
        arrow.transform.localScale = Vector3.one;
        arrow.SetActive(true);
    }
}
