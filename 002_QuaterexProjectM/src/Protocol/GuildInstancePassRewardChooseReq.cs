/*
 * A protobuf-net request with two required integers: InstanceId as field 1 and Index as field 2.
 */
using ProtoBuf;
using System;

namespace Quaterex.ProjectM.Protocol
{
    [Serializable, ProtoContract(Name="GuildInstancePassRewardChooseReq")]
    public class GuildInstancePassRewardChooseReq : IExtensible
    {
        private int _InstanceId;
        /// <summary>
        /// This class does not range-check Index. Any int, including a negative one, is accepted
        /// and serialized as given.
        /// </summary>
        private int _Index;
        private IExtension extensionObject;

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

        /// <summary>
        /// Required, so an Index of 0 is written explicitly rather than left off, and the receiver
        /// always sees the field.
        /// </summary>
        [ProtoMember(2, IsRequired=true, Name="Index", DataFormat=DataFormat.TwosComplement)]
        public int Index
        {
            get
            {
                return this._Index;
            }
            set
            {
                this._Index = value;
            }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
