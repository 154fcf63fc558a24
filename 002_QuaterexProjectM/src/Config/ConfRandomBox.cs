/*
 * Wraps a required PrimaryKey and ID as protobuf-net tags 1 and 2, plus an extension object for
 * unknown tags; the class has no behaviour beyond property access.
 */
using System;
using ProtoBuf;
namespace Quaterex.ProjectM.Config
{
    [Serializable, ProtoContract(Name=@"ConfRandomBox")]
    public class ConfRandomBox : IExtensible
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
        /// Stays null until protobuf-net needs somewhere to store an unrecognised field.
        /// </summary>
        private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
