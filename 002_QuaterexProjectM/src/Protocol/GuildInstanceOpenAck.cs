/*
 * A protobuf-net reply with a required integer Result and an optional InstanceId that defaults to
 * 0.
 */
using ProtoBuf;
using System;
using System.ComponentModel;

namespace Quaterex.ProjectM.Protocol
{
    [Serializable, ProtoContract(Name="GuildInstanceOpenAck")]
    public class GuildInstanceOpenAck : IExtensible
    {
        private int _Result;
        private int _InstanceId;
        private IExtension extensionObject;

        /// <summary>
        /// Required, so Result is written on every serialization, including when it is 0.
        /// </summary>
        [ProtoMember(1, IsRequired=true, Name="Result", DataFormat=DataFormat.TwosComplement)]
        public int Result
        {
            get
            {
                return this._Result;
            }
            set
            {
                this._Result = value;
            }
        }

        /// <summary>
        /// Optional with DefaultValue(0): protobuf-net omits the field when it is 0, and the reader
        /// keeps the int default of 0, so absent and 0 mean the same thing.
        /// </summary>
        [ProtoMember(2, IsRequired=false, Name="InstanceId", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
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
