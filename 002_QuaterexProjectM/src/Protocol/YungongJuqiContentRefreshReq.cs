using ProtoBuf;
using System;

namespace Quaterex.ProjectM.Protocol
{
    /// <summary>
    /// Has no fields, so it encodes to zero bytes.
    /// </summary>
    [Serializable, ProtoContract(Name="YungongJuqiContentRefreshReq")]
    public class YungongJuqiContentRefreshReq : IExtensible
    {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
