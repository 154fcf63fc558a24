/*
 * Hosts the guild list and the guild creation panel behind one main button. SwitchMode first hides
 * and cleans the creation panel through CleanMode on every call, and only the Create mode turns
 * something back on. Any other mode string, such as GuildList or GuildDetailInfo, leaves the
 * creation panel hidden. UpdateGuildList forwards its data to the embedded GuildInfoUIController
 * after that switch.
 */
using Quaterex.ProjectM.Core;
using System;
using System.Collections.Generic;
using UnityEngine;
using Quaterex.ProjectM.Protocol;

public class GuildListAndCreateUIController : UIControllerBase
{
    [AutoBind]
    public UIButton MainUIButton;

    [AutoBind]
    public GuildInfoUIController GuildListUIRoot;
    [AutoBind]
    public GuildCreatUIController GuildCreatUIRoot;


    public event Action EventOnMainUIButtonClick;

    public void Awake()
    {
        UIEventListener.Get(this.MainUIButton.gameObject).onClick += OnMainUIButtonClick;
    }


    public override void ClearContext()
    {
        this.EventOnMainUIButtonClick = null;
        base.ClearContext();
    }


    #region Init

    internal void UpdateGuildList(List<ProGuildBriefInfo> proGuildBriefInfoList)
    {
        SwitchMode("GuildList");
        GuildListUIRoot.UpdateGuildList(proGuildBriefInfoList);
    }

    /// <summary>
    /// Its only effect is the mode switch, which hides the creation panel.
    /// </summary>
    internal void UpdateGuildDetailInfo(ProGuildDetailInfo proGuildDetailInfo, Dictionary<string, SpriteInfo> spriteDict)
    {
        SwitchMode("GuildDetailInfo");

    }

    /// <summary>
    /// money and vipLevel default to 0 and are read only for Create, where SetCreateGuildInfo
    /// receives them.
    /// </summary>
    void SwitchMode(string mode, int money = 0, int vipLevel = 0)
    {
        CleanMode();
        switch (mode)
        {
            case "Create":
                GuildCreatUIRoot.gameObject.SetActive(true);
                GuildCreatUIRoot.SetCreateGuildInfo(money, vipLevel);
                break;
            default:
                break;
        }
    }

    internal void ShowGuildCreate(int money, int vipLevel)
    {
        SwitchMode("Create", money, vipLevel);
    }

    /// <summary>
    /// Only deactivates the panel; unlike CleanMode it does not call HideAndClean.
    /// </summary>
    internal void HideGuildCreate()
    {
        GuildCreatUIRoot.gameObject.SetActive(false);
    }
    #endregion

    #region tools

    void CleanMode()
    {
        GuildCreatUIRoot.HideAndClean();
    }

    #endregion

    #region Events
    private void OnMainUIButtonClick(GameObject go)
    {
        if (EventOnMainUIButtonClick != null)
        {
            EventOnMainUIButtonClick();
        }
    }
    #endregion
   
}
