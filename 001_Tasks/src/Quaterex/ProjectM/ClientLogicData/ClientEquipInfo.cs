/*
 * Wraps an equip id with its config row, looked up once in the constructor. An id with no row
 * throws InvalidConfIdException, so ConfEquipInfo is never null on a built instance.
 */
using Quaterex.ProjectM.Config;
using Quaterex.ProjectM.LogicData;

namespace Quaterex.ProjectM.ClientLogicData
{
    /// <summary>
    /// An equip the player owns, with its config row.
    /// </summary>
    public class ClientEquipInfo
    {
        public ClientEquipInfo(int equipId)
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
