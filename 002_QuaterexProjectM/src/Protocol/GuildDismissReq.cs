/*
 * An empty protobuf-net request: with no members, it serializes to no bytes beyond any unknown
 * fields held in its extension object.
 */
using ProtoBuf;
using System;

namespace Quaterex.ProjectM.Protocol
{
    [Serializable, ProtoContract(Name="GuildDismissReq")]
    public class GuildDismissReq : IExtensible
    {
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }

    }
}
