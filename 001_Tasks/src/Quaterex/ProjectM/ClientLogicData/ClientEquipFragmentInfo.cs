using Quaterex.ProjectM.Config;
using Quaterex.ProjectM.LogicData;

namespace Quaterex.ProjectM.ClientLogicData
{
    /// <summary>
    /// Fragments of an equip, with the equip's config row.
    /// </summary>
    public class ClientEquipFragmentInfo
    {
        public ClientEquipFragmentInfo(int equipId)
        {
            EquipId = equipId;
            ConfEquipInfo = LogicDataHelper.ConfigDataLoader.GetEquipInfo(equipId);
            if (ConfEquipInfo == null)
            {
                throw new InvalidConfIdException("ConfEquipInfo", equipId);
            }
        }

        public int EquipId { get; private set; }

        public ConfEquipInfo ConfEquipInfo { get; private set; }
    }
}
