namespace Quaterex.ProjectM.ClientLogicData
{
    /// <summary>
    /// Fragments of an equip: they show the equip's config row.
    /// </summary>
    public class ClientEquipFragmentInfo : ClientEquipInfo
    {
        public ClientEquipFragmentInfo(int equipId) : base(equipId)
        {
        }
    }
}
