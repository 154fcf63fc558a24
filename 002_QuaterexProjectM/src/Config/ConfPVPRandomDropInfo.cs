/*
 * Defines a protobuf-net message with two required int fields, PrimaryKey at tag 1 and ID at tag
 * 2, each written as a plain varint even when zero because IsRequired is set.
 */
using System;
using ProtoBuf;
namespace Quaterex.ProjectM.Config
{
    [Serializable, ProtoContract(Name=@"ConfPVPRandomDropInfo")]
    public class ConfPVPRandomDropInfo : IExtensible
    {
        private int _PrimaryKey;
        [ProtoMember(1, IsRequired = true, Name=@"PrimaryKey", DataFormat = DataFormat.TwosComplement)]
        public int PrimaryKey
        {
            get { return _PrimaryKey; }
            set { _PrimaryKey = value; }
        }
        private int _ID;
        [ProtoMember(2, IsRequired = true, Name=@"ID", DataFormat = DataFormat.TwosComplement)]
        public int ID
        {
            get { return _ID; }
            set { _ID = value; }
        }
        /// <summary>
        /// Holds fields from the stream whose tags this class does not declare, so they are written
        /// back on reserialization instead of being dropped.
        /// </summary>
        private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
