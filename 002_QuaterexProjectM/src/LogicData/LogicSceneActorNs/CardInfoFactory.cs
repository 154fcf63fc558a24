using Quaterex.ProjectM.Config;

namespace Quaterex.ProjectM.LogicData.LogicSceneActorNs
{
    /// <summary>Builds a player's card for a battle from the config tables.</summary>
    public static class CardInfoFactory
    {
        /// <summary>A card at its configured starting stats; an unknown card id throws.</summary>
        public static CardInfo CreateCardInfo(int cardId)
        {
            var conf = LogicDataHelper.ConfigDataLoader.GetCardInfo(cardId);
            if (conf == null)
            {
                throw new InvalidConfIdException("Invalid cardId", cardId);
            }
            return new CardInfo
            {
                CardId = cardId,
                ConfCardInfo = conf,
                ConfCardProfessionInfo = LogicDataHelper.ConfigDataLoader.GetCardProfessionInfo(conf.ProfessionType),
                HPMax = conf.InitPropertiesHP,
            };
        }
    }
}
