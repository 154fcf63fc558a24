using Quaterex.ProjectM.Config;

namespace Quaterex.ProjectM.ClientLogicData
{
    /// <summary>
    /// The client's view of one dungeon (chapter) row: its id, name and the sprite keys of its card.
    /// </summary>
    public class ClientPveInstanceInfo
    {
        public ClientPveInstanceInfo(ConfPveInstanceInfo confPveInstanceInfo)
        {
            ConfPveInstanceInfo = confPveInstanceInfo;
        }

        public ConfPveInstanceInfo ConfPveInstanceInfo { get; private set; }

        public int InstanceId { get { return ConfPveInstanceInfo.InstanceId; } }

        public string InstanceName { get { return ConfPveInstanceInfo.Name; } }

        public string PicturePath { get { return ConfPveInstanceInfo.Picture; } }

        public string LockPicturePath { get { return ConfPveInstanceInfo.LockPicture; } }
    }
}
