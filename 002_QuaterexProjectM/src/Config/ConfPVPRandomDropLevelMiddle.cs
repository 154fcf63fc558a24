/*
 * Carries a required PrimaryKey at tag 1 and ID at tag 2 through protobuf-net, with no logic of
 * its own, so callers own any relation between the two keys.
 */
using System;
using ProtoBuf;
namespace Quaterex.ProjectM.Config
{
    [Serializable, ProtoContract(Name=@"ConfPVPRandomDropLevelMiddle")]
    public class ConfPVPRandomDropLevelMiddle : IExtensible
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
        /// protobuf-net fills this with any tag other than 1 or 2 found while reading, and emits
        /// those fields again on write.
        /// </summary>
        private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
