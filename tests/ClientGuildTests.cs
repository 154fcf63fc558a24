using System.Collections.Generic;
using System.Linq;
using Quaterex.ProjectM.Protocol;
using UnityEngine;
using Xunit;

public class ClientGuildTests
{
    static T Open<T>(string prefab) where T : Component
    {
        return ((GameObject)Object.Instantiate(Resources.Load(prefab))).GetComponent<T>();
    }

    // The active clones a pooled list made from its template.
    static List<T> Rows<T>(T template) where T : Component
    {
        return template.transform.parent.gameObject.GetComponentsInChildren<T>().Where(r => r != template).ToList();
    }

    [Fact]
    public void C18_DamageRankingRowsFollowTheListAndAreReused()
    {
        var ranking = Open<GuildPveInstanceRankingUIController>("UI/GuildPveInstanceRanking");
        var list = new List<ProGuildInstanceDamageRankInfo>
        {
            new ProGuildInstanceDamageRankInfo { Rank = 1, PlayerName = "Li", DamageValue = 9000 },
            new ProGuildInstanceDamageRankInfo { Rank = 2, PlayerName = "Wang", DamageValue = 4000 },
        };
        ranking.SetGuildPveInstanceRankingInfo(list);
        var rows = Rows(ranking.GuildPveInstanceRankingItemUIPrefab);
        Assert.Equal(new[] { "1 Li 9000", "2 Wang 4000" },
            rows.Select(r => r.RankLabel.text + " " + r.PlayerNameLabel.text + " " + r.DamageLabel.text));

        ranking.SetGuildPveInstanceRankingInfo(list.Take(1).ToList());
        Assert.Equal(rows.Take(1), Rows(ranking.GuildPveInstanceRankingItemUIPrefab));

        var closed = 0;
        ranking.EventOnCloseButtonClick += r => closed++;
        ranking.CloseButton.gameObject.SendMessage("OnClick");
        Assert.Equal(1, closed);
    }
}
