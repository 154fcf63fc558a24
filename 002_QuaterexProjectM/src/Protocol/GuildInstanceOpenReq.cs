/*
 * A protobuf-net request that carries one required integer, InstanceId, as field 1.
 */
using ProtoBuf;
using System;

namespace Quaterex.ProjectM.Protocol
{
    [Serializable, ProtoContract(Name="GuildInstanceOpenReq")]
    public class GuildInstanceOpenReq : IExtensible
    {
        private int _InstanceId;
        private IExtension extensionObject;

        /// <summary>
        /// Required with plain varint encoding: 0 is still sent, and a negative value takes ten
        /// bytes on the wire.
        /// </summary>
        [ProtoMember(1, IsRequired=true, Name="InstanceId", DataFormat=DataFormat.TwosComplement)]
        public int InstanceId
        {
            get
            {
                return this._InstanceId;
            }
            set
            {
                this._InstanceId = value;
            }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
