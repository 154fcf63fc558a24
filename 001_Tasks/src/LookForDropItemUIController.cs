/*
 * Drives one clickable tile that points to a PVE level where an item drops. It stores the instance
 * id, level id, a difficulty key and a lock state, and fills labels and sprites through setters. A
 * click on the chapter sprite passes the tile itself to one callback, but only while isClickable
 * is true. SetClickedEffect plays a scale tween on that same sprite and runs a caller's callback
 * when it ends.
 */
using UnityEngine;
using System;
using Quaterex.ProjectM.Core;
public class LookForDropItemUIController : UIControllerBase
{
    [AutoBind("ChapterSprite")]
    public UISprite chapterSprite;

    /// <summary>
    /// Bound to the same "ChapterSprite" object as chapterSprite, so the click effect scales the
    /// very sprite that is clicked.
    /// </summary>
    [AutoBind("ChapterSprite")]
    public TweenScale tweenScale;

    [AutoBind("ChapterNameLabel")]
    public UILabel chapterName;

    [AutoBind("LevelLabel")]
    public UILabel levelInfoLabel;

    [AutoBind("Lock")]
    public UISprite lockSprite;

    [AutoBind("StarNumLabel")]
    public UILabel starNumLabel;

    [AutoBind("ChanllengeCountTipsLabel")]
    public UILabel chanllengeCountTipsLabel;

    /// <summary>
    /// Starts false, so clicks are ignored until the owner turns it on; IsLock does not gate
    /// clicks.
    /// </summary>
    [HideInInspector]
    public bool isClickable = false;

    [HideInInspector]
    public bool IsLock
    {
        get;
        private set;
    }

    [HideInInspector]
    public int PveInstanceId
    {
        get;
        private set;
    }

    [HideInInspector]
    public int PveLevelId
    {
        get;
        private set;
    }

    [HideInInspector]
    public string DifficultyInfo
    {
        get;
        private set;
    }

    #region event

    [HideInInspector]
    public event Action<LookForDropItemUIController> eventOnDropItemInstanceClick;

    #endregion

    private void Awake()
    {
        UIEventListener.Get(chapterSprite.gameObject).onClick += OnDropItemPveInstanceClick;
    }


    /// <summary>
    /// Replaces any earlier subscriber instead of adding to it, so at most the one given action
    /// runs; passing null removes click handling.
    /// </summary>
    public void SetDropItemInstanceClickEvent(Action<LookForDropItemUIController> action)
    {
        eventOnDropItemInstanceClick = null;
        eventOnDropItemInstanceClick += action;
    }

    public void SetBaseInfo(int pveInstanceId, int pveLevelId, int difficulty)
    {
        PveInstanceId = pveInstanceId;
        PveLevelId = pveLevelId;

        // Only Easy and Hard get their own key; any other value, including one outside the enum,
        // falls through to the Hell key.
        if (difficulty == (int)PveInstanceDifficultyType.PIDT_Easy)
            DifficultyInfo = "InstanceDifficultType_Easy";
        else if (difficulty == (int)PveInstanceDifficultyType.PIDT_Hard)
            DifficultyInfo = "InstanceDifficultType_Hard";
        else
            DifficultyInfo = "InstanceDifficultType_Hell";
    }

    public void SetChapterSprite(SpriteInfo sprite)
    {
        // A null sprite clears only the atlas and leaves the old spriteName in place.
        if (sprite != null)
        {
            chapterSprite.atlas = sprite.atlas;
            chapterSprite.spriteName = sprite.spriteName;
        }
        else
            chapterSprite.atlas = null;
    }

    public void SetChapterName(string name)
    {
        chapterName.text = name;
    }

    /// <summary>
    /// Joins both parts with a colon, e.g. "Hard" and "Ruins" give "Hard: Ruins".
    /// </summary>
    public void SetLevelInfo(string difficulty, string levelName)
    {
        levelInfoLabel.text = string.Format("{0}: {1}", difficulty, levelName);
    }

    /// <summary>
    /// Locked tiles show the lock icon and hide the star count and challenge tips; unlocking
    /// reverses all three. IsLock records the state passed in.
    /// </summary>
    public void SetLockState(bool isLocked)
    {
        if (isLocked)
        {
            lockSprite.gameObject.SetActive(true);
            chanllengeCountTipsLabel.gameObject.SetActive(false);
            starNumLabel.gameObject.SetActive(false);
        }
        else
        {
            lockSprite.gameObject.SetActive(false);
            chanllengeCountTipsLabel.gameObject.SetActive(true);
			starNumLabel.gameObject.SetActive(true);
        }
        IsLock = isLocked;
    }

    public void SetStarNum(string starInfo)
    {
        starNumLabel.text = starInfo;
    }

    /// <summary>
    /// The tween is rewound and re-enabled, so each call replays it from the start and the callback
    /// fires when it ends.
    /// </summary>
    public void SetClickedEffect(EventDelegate.Callback callback)
    {
        tweenScale.SetOnFinished(callback);
        tweenScale.ResetToBeginning();
        tweenScale.enabled = true;
    }

    #region UI EventHandler

    void OnDropItemPveInstanceClick(GameObject go)
    {
        if (isClickable && eventOnDropItemInstanceClick != null)
            eventOnDropItemInstanceClick(this);
    }

    #endregion
}
