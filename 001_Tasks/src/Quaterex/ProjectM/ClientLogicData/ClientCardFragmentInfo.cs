namespace Quaterex.ProjectM.ClientLogicData
{
    /// <summary>
    /// Fragments of a card: they show the card's name and picture.
    /// </summary>
    public class ClientCardFragmentInfo : ClientCardInfo
    {
        public ClientCardFragmentInfo(int cardId) : base(cardId)
        {
        }
    }
}
