/*
 * An empty protobuf-net request that serializes to nothing except any unknown fields kept in its
 * extension object.
 */
using ProtoBuf;
using System;

namespace Quaterex.ProjectM.Protocol
{
    [Serializable, ProtoContract(Name="GuildInstanceInfoReq")]
    public class GuildInstanceInfoReq : IExtensible
    {
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }

    }
}
