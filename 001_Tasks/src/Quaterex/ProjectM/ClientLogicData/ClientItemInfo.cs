using Quaterex.ProjectM.Config;
using Quaterex.ProjectM.LogicData;

namespace Quaterex.ProjectM.ClientLogicData
{
    /// <summary>
    /// An item the player owns, with its config row.
    /// </summary>
    public class ClientItemInfo
    {
        public ClientItemInfo(int itemId)
        {
            confItem = LogicDataHelper.ConfigDataLoader.GetItemInfo(itemId);
            if (confItem == null)
            {
                throw new InvalidConfIdException("ConfItemInfo", itemId);
            }
        }

        public ConfItemInfo confItem { get; private set; }
    }
}
