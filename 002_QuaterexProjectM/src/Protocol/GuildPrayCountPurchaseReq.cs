/*
 * An empty protobuf-net request: it serializes to no bytes beyond any unknown fields kept in its
 * extension object.
 */
using ProtoBuf;
using System;

namespace Quaterex.ProjectM.Protocol
{
    [Serializable, ProtoContract(Name="GuildPrayCountPurchaseReq")]
    public class GuildPrayCountPurchaseReq : IExtensible
    {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
