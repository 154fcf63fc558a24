using Quaterex.ProjectM.Config;
using Quaterex.ProjectM.LogicData;

namespace Quaterex.ProjectM.ClientLogicData
{
    /// <summary>
    /// Fragments of a kongfu, with the kongfu's config row.
    /// </summary>
    public class ClientKongfuFragmentInfo
    {
        public ClientKongfuFragmentInfo(int kongfuId)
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
