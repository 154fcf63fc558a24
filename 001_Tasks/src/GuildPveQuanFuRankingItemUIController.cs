/// <summary>
/// One row of the server-wide level ranking.
/// </summary>
public class GuildPveQuanFuRankingItemUIController : UIControllerBase
{
    [AutoBind]
    public UILabel RankLabel;
    [AutoBind]
    public UILabel PlayerNameLabel;
    [AutoBind]
    public UILabel GuildNameLabel;
    [AutoBind]
    public UILabel DamageLabel;

    /// <summary>
    /// Every field arrives as ready text, so the caller does all number formatting; each string
    /// goes straight into its label.
    /// </summary>
    internal void SetRankingItem(string rank, string playerName, string guildName, string damage)
    {
        RankLabel.text = rank;
        PlayerNameLabel.text = playerName;
        GuildNameLabel.text = guildName;
        DamageLabel.text = damage;
    }
}
