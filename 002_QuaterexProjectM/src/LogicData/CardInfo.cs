using Quaterex.ProjectM.Config;

namespace Quaterex.ProjectM.LogicData
{
    /// <summary>A player's card as it enters a battle: its config rows and final stats.</summary>
    public class CardInfo
    {
        public int CardId { get; set; }
        public ConfCardInfo ConfCardInfo { get; set; }
        public ConfCardProfessionInfo ConfCardProfessionInfo { get; set; }
        public int HPMax { get; set; }
    }
}
