/*
 * Tests the login screen, player info bar and share popup, each opened from its own prefab
 * instance, with taps simulated by sending "OnClick" to the button's object. Each test sets values
 * through the controller's setters and checks labels, which panel is active, which events fire in
 * what order, and that clearing a controller's context stops its events from reaching the old
 * subscribers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Quaterex.ProjectM.Core;
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

public class ClientLoginTests
{
    /// <summary>
    /// This loads the prefab by path, instantiates a copy and returns the requested component from
    /// its root object.
    /// </summary>
    internal static T Open<T>(string prefab) where T : Component
    {
        return ((GameObject)Object.Instantiate(Resources.Load(prefab))).GetComponent<T>();
    }

    /// <summary>
    /// SendMessage calls OnClick on every component of the button's object, which is how these
    /// tests stand in for a real tap.
    /// </summary>
    static void Click(Component button)
    {
        button.gameObject.SendMessage("OnClick");
    }

    [Fact]
    public void C1_ModesShowOnePanelAndServerRowsReportTheirClick()
    {
        var login = Open<LoginUIController>("Assets/ArtistAssets/Prefabs/UI/LoginUIPrefab.prefab");
        var panels = new[] { login.WaitForLoginRoot, login.LoginInputRoot, login.LoginMsgRoot, login.ReconnectMsgRoot,
            login.RegisterRoot, login.ServerListRoot, login.UpdateConfirmMsgRoot, login.UpdateingRoot,
            login.RedownloadMsgRoot, login.ServerAnnouncementRoot };
        // Switching twice leaves only the last mode's panel active out of all ten.
        login.SwitchMode("LoginMsg");
        login.SwitchMode("ServerList");
        Assert.Equal(new[] { login.ServerListRoot }, panels.Where(p => p.activeSelf));

        var servers = new List<ServerListItem>
        {
            new ServerListItem { ServerName = "S1" }, new ServerListItem { ServerName = "S2" },
            new ServerListItem { ServerName = "S3" },
        };
        LoginServerListItemUIController clicked = null;
        login.EventOnServerItemButtonClick += row => clicked = row;
        // Each list arrives on a later frame; the rows of the one before are gone by then.
        for (int i = 0; i < 3; i++)
        {
            // The same three servers are sent on each pass, yet only three rows remain, because
            // each new list replaces the previous rows; the single recent row comes from the first
            // argument.
            login.UpdateServerList(servers[2], null, servers);
            Engine.RunFrame();
        }
        var rows = login.AllServerRoot.GetComponentsInChildren<LoginServerListItemUIController>();
        Assert.Equal(new[] { "S1", "S2", "S3" }, rows.Select(r => r.ServerNameLabel.text));
        Assert.Single(login.RecentServerRoot.GetComponentsInChildren<LoginServerListItemUIController>());

        Click(rows[1].ServerItemButton);
        Assert.Same(rows[1], clicked);
        // The clicked row keeps the ServerListItem it was built from, so a subscriber can get the
        // server back from the row.
        Assert.Same(servers[1], clicked.ServerItem);

        int oldOwner = 0;
        login.EventOnSeverListCloseButtonClick += () => oldOwner++;
        login.EventOnTouristLoginButtonClick += () => oldOwner++;
        // After ClearContext, the close and tourist buttons no longer reach handlers added before
        // it, so the counter stays 0.
        login.ClearContext();
        Click(login.SeverListCloseButton);
        Click(login.TouristLoginButton);
        Assert.Equal(0, oldOwner);
    }

    [Fact]
    public void C1_AnnouncementPrefersTheServersOwnAndSizesSwitchToMegabytes()
    {
        var login = Open<LoginUIController>("Assets/ArtistAssets/Prefabs/UI/LoginUIPrefab.prefab");
        // An empty per-server announcement falls back to the shared text.
        login.SetServerAnnouncement(new ServerListItem { Announcement = "" }, "shared");
        Assert.Equal("shared", login.ServerAnnouncementLabel.text);
        login.SetServerAnnouncement(new ServerListItem { Announcement = "own" }, "shared");
        Assert.Equal("own", login.ServerAnnouncementLabel.text);

        login.SetUpdateSize(1048576);
        // 1048576 bytes still shows as kilobytes ("1024.00 KB") while 5242880 shows as "5.00 MB";
        // formatting with "f2" keeps the expected text in the test's own culture.
        Assert.Equal((1024f).ToString("f2") + " KB", login.UpdateSizeLabel.text);
        login.SetUpdateSize(5242880);
        Assert.Equal((5f).ToString("f2") + " MB", login.UpdateSizeLabel.text);
    }

    [Fact]
    public void C1_UserTermsToggleIsMirroredAndClearedOnReopen()
    {
        var login = Open<LoginUIController>("Assets/ArtistAssets/Prefabs/UI/LoginUIPrefab.prefab");
        login.UserTerms = new List<string> { "terms" };
        login.ShowUserTermsDialog();
        Click(login.UserTermsNoMoreShow);
        Assert.True(login.IsUserTermsNoMore);
        // Opening the dialog again clears the no-more-show flag.
        login.ShowUserTermsDialog();
        Assert.False(login.IsUserTermsNoMore);
    }

    [Fact]
    public void C2_SettersFillTheLabels()
    {
        var info = Open<PlayerInfoUIController>("Assets/ArtistAssets/Prefabs/UI/PlayerInfoUIPrefab.prefab");
        info.SetEnergyValueLabel(35, 120);
        info.SetEnergyNextIncTime(new DateTime(2020, 1, 2, 14, 5, 9));
        // EXP is shown as "130/120" without capping at the maximum.
        info.SetEXPValueLabel(130, 120);
        info.SetGoldValueLabel(900);
        info.SetNameValueLabel("Li");
        info.SetCharacterHead(new SpriteInfo { spriteName = "Head01" });
        Assert.Equal(new[] { "35/120", "14:05:09", "130/120", "900", "Li", "Head01" },
            new[] { info.EnergyValueLabel.text, info.EnergyNextIncTimeLabel.text, info.EXPValueLabel.text,
                info.GoldValueLabel.text, info.NameValueLabel.text, info.CharacterHeadSprite.spriteName });
        Assert.False(info.AntiAddictionButton.gameObject.activeSelf);

        int gallery = 0;
        info.EventOnGalleryButtonClick += () => gallery++;
        // CheckButton raises the gallery event.
        Click(info.CheckButton);
        Assert.Equal(1, gallery);
    }

    [Fact]
    public void C3_SharePopupShowsRewardsAndRaisesItsThreeEvents()
    {
        var share = Open<FaceBookShareUIController>("Assets/ArtistAssets/Prefabs/UI/FaceBookShareUIPrefab.prefab");
        share.InitFaceBookShare(100, 20);
        share.ShowAndHide(true);
        Assert.Equal("100", share.FirstShareRewardLabel.text);
        Assert.Equal("20", share.ShareRewardLabel.text);

        var raised = new List<string>();
        share.EventOnConfirmButtonClick += c => raised.Add("confirm");
        share.EventOnCannelButtonClick += c => raised.Add("cancel");
        share.EventOnCloseButtonClick += c => raised.Add(c == share ? "close" : "?");
        Click(share.ConfirmButton);
        Click(share.CannelButton);
        Click(share.CloseButton);
        Assert.Equal(new[] { "confirm", "cancel", "close" }, raised);

        // AutoEventClearContext removes the handlers, so the later confirm click leaves three
        // entries.
        share.AutoEventClearContext();
        Click(share.ConfirmButton);
        Assert.Equal(3, raised.Count);
    }
}
