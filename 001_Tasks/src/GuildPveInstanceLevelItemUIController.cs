/*
 * Fills one level row of a guild PvE instance with its name, picture, progress bar and lock state,
 * and raises an event when the row is clicked. SetLevelItemInfo sets the content, and SetSelected
 * toggles the highlight, the arrow effect and a replayed scale tween.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Quaterex.ProjectM.Core;
using Quaterex.ProjectM.Config;
using Quaterex.ProjectM.ClientLogicData;
using Quaterex.ProjectM.Protocol;

public class GuildPveInstanceLevelItemUIController : UIControllerBase
{
    /// <summary>
    /// Progress arrives in units where 10000 means 100%.
    /// </summary>
    const int levelProgressMaxValue = 10000;

    public ClientGuildInstanceLevelInfo mClientGuildInstanceLevelInfo;
    public int mIndex;
    [HideInInspector]
    public ConfPveLevelInfo mConfPveLevelInfo;
    [HideInInspector]
    public ProGuildInstanceLevelInfo mProGuildInstanceLevelInfo;
    
    [AutoBind]
    public UISprite Picture;
    [AutoBind]
    public UISprite LockUISprite;
    [AutoBind]
    public UIProgressBar StarProgressBar;
    [AutoBind]
    public UILabel StarProgressBarValueUILabel;
    [AutoBind]
    public UILabel Name;
    [AutoBind]
    public GameObject Selected;
    [AutoBind]
    public GameObject Locked;
    [AutoBind]
    public TweenScale ContentRoot;
    [AutoBind]
    public GameObject PropertyLevelArrowEffectUIPrefab;
    [AutoBind]
    public UIButton LevelItemUIPrefab;

    #region 各种event
    public event System.Action<GuildPveInstanceLevelItemUIController> EventOnLevelItemUIPrefabClick;

    #endregion

    public void Awake()
    {
        UIEventListener.Get(LevelItemUIPrefab.gameObject).onClick += OnLevelItemUIPrefabClick;
    }

    public void AutoEventClearContext()
    {
        EventOnLevelItemUIPrefabClick = null;
    }

    private void OnLevelItemUIPrefabClick(GameObject go)
    {
        if (EventOnLevelItemUIPrefabClick != null)
        {
            EventOnLevelItemUIPrefabClick(this);
        }
    }

    public override void ClearContext()
    {
        AutoEventClearContext();
        base.ClearContext();
    }

    /// <summary>
    /// The item argument is optional; without it, progress counts as zero.
    /// </summary>
    internal void SetLevelItemInfo(ClientGuildInstanceLevelInfo clientGuildInstanceLevelInfo, int index, Dictionary<string, SpriteInfo> spriteDict, ProGuildInstanceLevelInfo item = null)
    {
        mClientGuildInstanceLevelInfo = clientGuildInstanceLevelInfo;
        ConfPveLevelInfo confPveLevelInfo = clientGuildInstanceLevelInfo.mConfPveLevelInfo;
        
        mIndex = index;
        Selected.gameObject.SetActive(false);
        PropertyLevelArrowEffectUIPrefab.SetActive(false);
        mConfPveLevelInfo = confPveLevelInfo;

        Name.text = mConfPveLevelInfo.Name;

        float progressPersent = 0;
        if (item != null)
        {
            // For example, 2500 becomes 0.25 and the label reads "25.00 %".
            progressPersent = item.ProgressPercent / (float)levelProgressMaxValue;
            // When item is null, this field keeps whatever a previous call stored.
            mProGuildInstanceLevelInfo = item;
        }
        // Zero or missing progress hides the bar and its label. Locked is later set again from
        // isLock, so its final state depends only on isLock.
        if (progressPersent <= 0)
        {
            Locked.SetActive(true);
            StarProgressBarValueUILabel.gameObject.SetActive(false);
            StarProgressBar.gameObject.SetActive(false);
        }
        else
        {
            StarProgressBarValueUILabel.gameObject.SetActive(true);
            StarProgressBar.gameObject.SetActive(true);
            StarProgressBarValueUILabel.text = string.Format("{0} %", (progressPersent * 100).ToString("0.00"));
            StarProgressBar.value = progressPersent;
        }
        // The indexer throws KeyNotFoundException if spriteDict lacks the level's Picture key.
        Picture.atlas = spriteDict[mConfPveLevelInfo.Picture].atlas;
        Picture.spriteName = spriteDict[mConfPveLevelInfo.Picture].spriteName;

        LockUISprite.gameObject.SetActive(clientGuildInstanceLevelInfo.isLock);
        Locked.SetActive(clientGuildInstanceLevelInfo.isLock);
        if (clientGuildInstanceLevelInfo.isLock)
        {
            // Locked levels are tinted to 40% grey; unlocked ones are reset to white, because a
            // reused row may still carry the grey tint.
            Picture.color = new Color(0.4f,0.4f,0.4f);
        }
        else
        {
            Picture.color = Color.white;
        }
    }

    internal void SetSelected(bool isSelected)
    {
        Selected.gameObject.SetActive(isSelected);
        PropertyLevelArrowEffectUIPrefab.SetActive(isSelected);
        if (isSelected)
        {
            // Resetting before playing makes the tween run again on every selection, not only the
            // first.
            ContentRoot.ResetToBeginning();
            ContentRoot.PlayForward();
        }
    }
}
