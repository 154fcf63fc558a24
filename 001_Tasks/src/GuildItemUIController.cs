/*
 * One row of the guild list: SetGuildItemInfo copies a brief guild message into the labels and
 * keeps its guild id, which a join click sends to EventOnJoinButtonClick. ClearContext drops that
 * subscriber so a pooled row can be reused in a new list without old handlers.
 */
using UnityEngine;
using System;
using Quaterex.ProjectM.Protocol;

public class GuildItemUIController : UIControllerBase {

    [AutoBind]
    public UIButton JoinButton;

    [AutoBind]
    public UILabel GuildName;
    [AutoBind]
    public UILabel GuildLevel;
    [AutoBind]
    public UILabel GuildTotalPower;
    [AutoBind]
    public UILabel GuildCEOName;
    [AutoBind]
    public UILabel GuildCEOLevel;
    [AutoBind]
    public UILabel MemberCount;
    /// <summary>
    /// Null until SetGuildItemInfo runs, so a join click before that sends null.
    /// </summary>
    private String GuildId;

    public event Action<String> EventOnJoinButtonClick;
	// Use this for initialization
	public void Awake () {
        UIEventListener.Get(this.JoinButton.gameObject).onClick += OnJoinButtonClick;
	}

    public override void ClearContext()
    {
        EventOnJoinButtonClick = null;
        base.ClearContext();
    }

    internal void SetGuildItemInfo(ProGuildBriefInfo proGuildBriefInfo)
    {
        GuildId = proGuildBriefInfo.GuildId;
        GuildName.text = proGuildBriefInfo.GuildName;
        GuildLevel.text = proGuildBriefInfo.GuildLevel.ToString();
        GuildTotalPower.text = proGuildBriefInfo.GuildFightPower.ToString();
        GuildCEOName.text = proGuildBriefInfo.CEOName;
        GuildCEOLevel.text = proGuildBriefInfo.CEOLevel.ToString();
        // Members are shown as count over maximum, for example 12/30.
        MemberCount.text = string.Format("{0}/{1}", proGuildBriefInfo.GuildMemberCount, proGuildBriefInfo.GuildMemberMax);
    }

    private void OnJoinButtonClick(GameObject go)
    {
        if (EventOnJoinButtonClick != null)
        {
            EventOnJoinButtonClick(GuildId);
        }
    }
}
