/*
 * Looks up a card's config row and its picture row when the object is built, and keeps the card's
 * id, name and picture row. A missing row of either kind throws InvalidConfIdException naming the
 * table and the bad id, so a built instance always holds both rows.
 */
using Quaterex.ProjectM.Config;
using Quaterex.ProjectM.LogicData;

namespace Quaterex.ProjectM.ClientLogicData
{
    /// <summary>
    /// A card the player owns, with its name and its picture row.
    /// </summary>
    public class ClientCardInfo
    {
        public ClientCardInfo(int cardId)
        {
            CardId = cardId;
            ConfCardInfo confCardInfo = LogicDataHelper.ConfigDataLoader.GetCardInfo(cardId);
            if (confCardInfo == null)
            {
                throw new InvalidConfIdException("ConfCardInfo", cardId);
            }
            CardName = confCardInfo.CharacterName;
            // The picture row is found through the card row's CardPictureId, not through the card
            // id.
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
