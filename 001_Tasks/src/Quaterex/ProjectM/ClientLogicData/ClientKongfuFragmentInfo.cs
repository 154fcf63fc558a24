namespace Quaterex.ProjectM.ClientLogicData
{
    /// <summary>
    /// Fragments of a kongfu: they show the kongfu's config row.
    /// </summary>
    public class ClientKongfuFragmentInfo : ClientKongfuInfo
    {
        public ClientKongfuFragmentInfo(int kongfuId) : base(kongfuId)
        {
        }
    }
}
