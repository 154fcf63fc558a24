/*
 * Opens the guild list and create screens from prefabs, fills them with two sample guilds, and
 * checks rows, labels, the empty-list label, and which ids and names the join, search and create
 * clicks raise. Rows are counted with GetComponentsInChildren, which skips inactive objects, so a
 * row hidden for reuse does not count.
 */
using System.Collections.Generic;
using Quaterex.ProjectM.Protocol;
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

// Job C14: guild list, search, join and create, opened as examples/UnityHost opens a screen.
public class ClientGuildListTests
{
    /// <summary>
    /// Loads the prefab named after the controller type, instantiates it and runs one frame so the
    /// screen's start-up has run before the test touches it.
    /// </summary>
    static T Open<T>() where T : Component
    {
        var prefab = (GameObject)Resources.Load("Assets/ArtistAssets/Prefabs/UI/" + typeof(T).Name + ".prefab");
        var screen = ((GameObject)Object.Instantiate(prefab)).GetComponent<T>();
        Engine.RunFrame();
        return screen;
    }

    /// <summary>
    /// The second guild also sets fight power and the leader's level, which the first leaves unset.
    /// </summary>
    static List<ProGuildBriefInfo> TwoGuilds()
    {
        return new List<ProGuildBriefInfo>
        {
            new ProGuildBriefInfo { GuildId = "g1", GuildName = "Wolves", GuildLevel = 2, CEOName = "Ann", GuildMemberCount = 5, GuildMemberMax = 20 },
            new ProGuildBriefInfo { GuildId = "g2", GuildName = "Tigers", GuildLevel = 4, GuildFightPower = 9000, CEOName = "Bo", CEOLevel = 31, GuildMemberCount = 12, GuildMemberMax = 30 },
        };
    }

    /// <summary>
    /// Delivers a click the way a host does.
    /// </summary>
    static void Click(Component button) { button.gameObject.SendMessage("OnClick"); }

    [Fact]
    public void JoinOnTheSecondRowRaisesItsIdAndCreateRaisesTheTypedName()
    {
        var screen = Open<GuildListAndCreateUIController>();
        string joined = null, created = null;
        screen.GuildListUIRoot.EventOnGuildItemJoinButtonClick += id => joined = id;
        screen.GuildCreatUIRoot.EventOnCreateButtonClick += name => created = name;

        screen.UpdateGuildList(TwoGuilds());
        // A frame passes before the rows are read.
        Engine.RunFrame();
        var rows = screen.GuildListUIRoot.GuildItemUIRoot.GetComponentsInChildren<GuildItemUIController>();
        Assert.Equal(2, rows.Length);
        Assert.Equal("Tigers", rows[1].GuildName.text);
        Assert.Equal("12/30", rows[1].MemberCount.text);
        Assert.False(screen.GuildListUIRoot.NoneLabel.gameObject.activeSelf);
        Click(rows[1].JoinButton);
        Assert.Equal("g2", joined);

        // 500 shows as the price; the second argument is not checked here.
        screen.ShowGuildCreate(500, 3);
        Assert.True(screen.GuildCreatUIRoot.gameObject.activeSelf);
        Assert.Equal("500", screen.GuildCreatUIRoot.CreateGuildPriceLabel.text);
        screen.GuildCreatUIRoot.GuildNameInput.value = "Dragons";
        Click(screen.GuildCreatUIRoot.CreateButton);
        Assert.Equal("Dragons", created);
        screen.HideGuildCreate();
        Assert.False(screen.GuildCreatUIRoot.gameObject.activeSelf);
    }

    [Fact]
    public void AnEmptyListShowsTheNoneLabelAndNoRows()
    {
        var screen = Open<GuildListAndCreateUIController>();
        screen.UpdateGuildList(TwoGuilds());
        // An empty list after a full one must leave no active rows.
        screen.UpdateGuildList(new List<ProGuildBriefInfo>());
        Engine.RunFrame();
        Assert.True(screen.GuildListUIRoot.NoneLabel.gameObject.activeSelf);
        Assert.Empty(screen.GuildListUIRoot.GuildItemUIRoot.GetComponentsInChildren<GuildItemUIController>());
    }

    [Fact]
    public void ARefreshedListReusesRowsWithoutTheOldJoinHandlerAndClearsTheSearchBox()
    {
        var list = Open<GuildInfoUIController>();
        var joined = new List<string>();
        string searched = null;
        list.EventOnGuildItemJoinButtonClick += joined.Add;
        list.EventOnSearchButtonClick += text => searched = text;
        list.SearchUIInput.value = "Tig";
        Click(list.SearchButton);
        Assert.Equal("Tig", searched);

        list.UpdateGuildList(TwoGuilds());
        // The second list holds only g2 in a reused row. A single join report proves the row did
        // not keep its first handler alongside the new one.
        list.UpdateGuildList(TwoGuilds().GetRange(1, 1));
        Assert.Equal("", list.SearchUIInput.value);
        var rows = list.GuildItemUIRoot.GetComponentsInChildren<GuildItemUIController>();
        Assert.Single(rows);
        Click(rows[0].JoinButton);
        Assert.Equal(new[] { "g2" }, joined);
    }
}
