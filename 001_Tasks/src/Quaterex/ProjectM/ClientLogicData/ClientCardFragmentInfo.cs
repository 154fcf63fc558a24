using Quaterex.ProjectM.Config;
using Quaterex.ProjectM.LogicData;

namespace Quaterex.ProjectM.ClientLogicData
{
    /// <summary>
    /// Fragments of a card, with the card's name and picture row.
    /// </summary>
    public class ClientCardFragmentInfo
    {
        public ClientCardFragmentInfo(int cardId)
        {
            CardId = cardId;
            ConfCardInfo confCardInfo = LogicDataHelper.ConfigDataLoader.GetCardInfo(cardId);
            if (confCardInfo == null)
            {
                throw new InvalidConfIdException("ConfCardInfo", cardId);
            }
            CardName = confCardInfo.CharacterName;
            confCardPictureInfo = LogicDataHelper.ConfigDataLoader.GetCardPictureInfo(confCardInfo.CardPictureId);
            if (confCardPictureInfo == null)
            {
                throw new InvalidConfIdException("ConfCardPictureInfo", confCardInfo.CardPictureId);
            }
        }

        public int CardId { get; private set; }

        public string CardName { get; private set; }

        public ConfCardPictureInfo confCardPictureInfo { get; private set; }
    }
}
