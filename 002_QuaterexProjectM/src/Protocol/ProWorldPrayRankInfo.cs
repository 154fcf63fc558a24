using ProtoBuf;
using System;

namespace Quaterex.ProjectM.Protocol
{
    /// <summary>
    /// Declares no fields: every field received is kept in the extension object and written back.
    /// </summary>
    [Serializable, ProtoContract(Name="ProWorldPrayRankInfo")]
    public class ProWorldPrayRankInfo : IExtensible
    {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
