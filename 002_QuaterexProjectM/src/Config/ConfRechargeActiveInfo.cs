/*
 * Serializes two required ints with protobuf-net, PrimaryKey at tag 1 and ActiveId at tag 2. A
 * zero ActiveId is still written, because IsRequired turns off the usual omission of default
 * values.
 */
using System;
using ProtoBuf;
namespace Quaterex.ProjectM.Config
{
    [Serializable, ProtoContract(Name=@"ConfRechargeActiveInfo")]
    public class ConfRechargeActiveInfo : IExtensible
    {
        private int _PrimaryKey;
        [ProtoMember(1, IsRequired = true, Name=@"PrimaryKey", DataFormat = DataFormat.TwosComplement)]
        public int PrimaryKey
        {
            get { return _PrimaryKey; }
            set { _PrimaryKey = value; }
        }
        private int _ActiveId;
        [ProtoMember(2, IsRequired = true, Name=@"ActiveId", DataFormat = DataFormat.TwosComplement)]
        public int ActiveId
        {
            get { return _ActiveId; }
            set { _ActiveId = value; }
        }
        /// <summary>
        /// Preserves any other tags read from the stream when the object is written again.
        /// </summary>
        private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
