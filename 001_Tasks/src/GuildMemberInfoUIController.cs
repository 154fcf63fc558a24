/*
 * Shows one guild member as a row and reports clicks on its detail button. SetGuildMemberInfo
 * keeps the member record and passes it to GuildMemberView.Fill, which writes the name, level,
 * title, fight power and portrait into the given widgets. Awake wires the button once.
 * ClearContext drops the owner's handler so a reused row calls no old owner.
 */
using System;
using System.Collections.Generic;
using Quaterex.ProjectM.Config;
using Quaterex.ProjectM.Core;
using Quaterex.ProjectM.LogicData;
using Quaterex.ProjectM.Protocol;
using UnityEngine;

/// <summary>
/// One member row of the guild detail screen: portrait, name, level, title and fight power; the
/// detail button reports the row.
/// </summary>
public class GuildMemberInfoUIController : UIControllerBase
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
    [AutoBind]
    public UIButton DetailInfoButton;

    /// <summary>
    /// Holds the record last given to SetGuildMemberInfo. It is public so a handler that receives
    /// the row can read which member it shows.
    /// </summary>
    [HideInInspector]
    public ProGuildMemberInfo mProGuildMemberInfo;

    public event Action<GuildMemberInfoUIController> EventOnDetailInfoButtonClick;

    public void Awake()
    {
        UIEventListener.Get(DetailInfoButton.gameObject).onClick += OnDetailInfoButtonClick;
    }

    public override void ClearContext()
    {
        EventOnDetailInfoButtonClick = null;
        base.ClearContext();
    }

    internal void SetGuildMemberInfo(ProGuildMemberInfo memberInfo, Dictionary<string, SpriteInfo> spriteDict)
    {
        mProGuildMemberInfo = memberInfo;
        GuildMemberView.Fill(memberInfo, spriteDict, HeadSprite, NameLabel, LevelLabel, TitleLabel, FightPowerLabel);
    }

    private void OnDetailInfoButtonClick(GameObject go)
    {
        if (EventOnDetailInfoButtonClick != null)
        {
            EventOnDetailInfoButtonClick(this);
        }
    }
}

/// <summary>
/// Writes a member's fields into the row and the detail panel alike.
/// </summary>
internal static class GuildMemberView
{
    internal static void Fill(ProGuildMemberInfo memberInfo, Dictionary<string, SpriteInfo> spriteDict, UISprite head,
        UILabel name, UILabel level, UILabel title, UILabel fightPower)
    {
        name.text = memberInfo.Name;
        level.text = memberInfo.Level.ToString();
        // The title reads from the string table under its enum name, e.g. "GuildTitle_VP".
        string titleKey = ((GuildTitle)memberInfo.Title).ToString();
        title.text = LogicDataHelper.ConfigDataLoader.GetStringTableInfo(titleKey, titleKey).Value;
        fightPower.text = memberInfo.FightPower.ToString();

        string icon;
        string cardName;
        // A ref argument must be assigned before the call. Its result is not used here.
        bool isFragment = false;
        SpriteInfo sprite;
        // The portrait changes only if the card resolves, its icon key is non-empty and the
        // dictionary holds that key. Otherwise the head keeps whatever sprite it already had.
        if (PlayerContext.GetDetailFromItemIdAndType(ItemType.ItemType_Card, memberInfo.HeadCardId, out icon, out cardName, ref isFragment)
            && !string.IsNullOrEmpty(icon) && spriteDict.TryGetValue(icon, out sprite))
        {
            head.atlas = sprite.atlas;
            head.spriteName = sprite.spriteName;
        }
    }
}
