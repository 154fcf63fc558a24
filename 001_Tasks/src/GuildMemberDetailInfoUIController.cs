/*
 * Shows one guild member's details by passing the member info and the sprite lookup to
 * GuildMemberView.Fill, which fills the head sprite and the four labels; call it again to refresh.
 */
using System.Collections.Generic;
using Quaterex.ProjectM.Core;
using Quaterex.ProjectM.Protocol;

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

    internal void SetGuildMemberDetailInfo(ProGuildMemberInfo memberInfo, Dictionary<string, SpriteInfo> spriteDict)
    {
        GuildMemberView.Fill(memberInfo, spriteDict, HeadSprite, NameLabel, LevelLabel, TitleLabel, FightPowerLabel);
    }
}
