using Quaterex.ProjectM.Config;
using Quaterex.ProjectM.Core;

namespace Quaterex.ProjectM.ClientLogicData
{
    /// <summary>
    /// The client's side of the DaoChang activity.
    /// </summary>
    public class ClientDaoChangActivity
    {
        /// <summary>
        /// One reward of the activity, with the icon and name it shows, resolved from config.
        /// </summary>
        public class DaoChangRewardItemInfo
        {
            public DaoChangRewardItemInfo(ItemType itemType, int itemId, int itemNum)
            {
                ItemType = itemType;
                ItemId = itemId;
                ItemNum = itemNum;
                string icon;
                string name;
                bool isFragment = false;
                PlayerContext.GetDetailFromItemIdAndType(itemType, itemId, out icon, out name, ref isFragment);
                IconPath = icon;
                ItemName = name;
                IsFragment = isFragment;
            }

            public ItemType ItemType { get; private set; }
            public int ItemId { get; private set; }
            public int ItemNum { get; private set; }
            public string IconPath { get; private set; }
            public string ItemName { get; private set; }
            public bool IsFragment { get; private set; }
        }
    }
}
