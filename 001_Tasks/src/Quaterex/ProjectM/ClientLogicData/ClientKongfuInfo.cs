/*
 * Wraps a kongfu id with its config row, looked up once in the constructor. An id with no row
 * throws InvalidConfIdException, so ConfKongfuInfo is never null on a built instance.
 */
using Quaterex.ProjectM.Config;
using Quaterex.ProjectM.LogicData;

namespace Quaterex.ProjectM.ClientLogicData
{
    /// <summary>
    /// A kongfu the player owns, with its config row.
    /// </summary>
    public class ClientKongfuInfo
    {
        public ClientKongfuInfo(int kongfuId)
        {
            KongfuId = kongfuId;
            ConfKongfuInfo = LogicDataHelper.ConfigDataLoader.GetKongfuInfo(kongfuId);
            if (ConfKongfuInfo == null)
            {
                throw new InvalidConfIdException("ConfKongfuInfo", kongfuId);
            }
        }

        public int KongfuId { get; private set; }

        public ConfKongfuInfo ConfKongfuInfo { get; private set; }
    }
}
