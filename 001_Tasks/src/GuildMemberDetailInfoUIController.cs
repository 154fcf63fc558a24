using System.Collections.Generic;
using Quaterex.ProjectM.Core;
using Quaterex.ProjectM.Protocol;
using UnityEngine;

/// <summary>
/// Detail panel of one guild member, opened from a member row.
/// </summary>
public class GuildMemberDetailInfoUIController : UIControllerBase
{
    [AutoBind]
    public UISprite HeadSprite;
    [AutoBind]
    public UILabel NameLabel;
    [AutoBind]
    public UILabel LevelLabel;
    [AutoBind]
    public UILabel TitleLabel;
    [AutoBind]
    public UILabel FightPowerLabel;

    [HideInInspector]
    public ProGuildMemberInfo mProGuildMemberInfo;

    internal void SetGuildMemberDetailInfo(ProGuildMemberInfo memberInfo, Dictionary<string, SpriteInfo> spriteDict)
    {
        mProGuildMemberInfo = memberInfo;
        GuildMemberView.Fill(memberInfo, spriteDict, HeadSprite, NameLabel, LevelLabel, TitleLabel, FightPowerLabel);
    }
}
