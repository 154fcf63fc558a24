using ProtoBuf;

namespace Quaterex.ProjectM.Config
{
    /// <summary>
    /// No member is read yet; a stored number passes through unchanged.
    /// </summary>
    [ProtoContract(Name=@"SFExpressTimeType")]
    public enum SFExpressTimeType
    {
    }
}
