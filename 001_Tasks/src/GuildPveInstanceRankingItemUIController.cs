/*
 * Fills one damage-ranking row from a ranking record: rank and damage as plain numbers, the player
 * name as given.
 */
using Quaterex.ProjectM.Protocol;

/// <summary>
/// One row of a guild dungeon's damage ranking.
/// </summary>
public class GuildPveInstanceRankingItemUIController : UIControllerBase
{
    [AutoBind]
    public UILabel RankLabel;
    [AutoBind]
    public UILabel PlayerNameLabel;
    [AutoBind]
    public UILabel DamageLabel;

    internal void SetDamageRankItemInfo(ProGuildInstanceDamageRankInfo rankInfo)
    {
        RankLabel.text = rankInfo.Rank.ToString();
        PlayerNameLabel.text = rankInfo.PlayerName;
        DamageLabel.text = rankInfo.DamageValue.ToString();
    }
}
