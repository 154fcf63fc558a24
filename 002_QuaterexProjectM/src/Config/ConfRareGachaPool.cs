/*
 * A protobuf-net record of three required ints, PrimaryKey, ID and CardId at tags 1 to 3, each
 * always serialized even when zero.
 */
using System;
using ProtoBuf;
namespace Quaterex.ProjectM.Config
{
    [Serializable, ProtoContract(Name=@"ConfRareGachaPool")]
    public class ConfRareGachaPool : IExtensible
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
        /// CardId is a plain int held as given, and this class does not validate it against
        /// anything.
        /// </summary>
        private int _CardId;
        [ProtoMember(3, IsRequired = true, Name=@"CardId", DataFormat = DataFormat.TwosComplement)]
        public int CardId
        {
            get { return _CardId; }
            set { _CardId = value; }
        }
        /// <summary>
        /// Collects tags beyond 1 to 3 found when reading, so rewriting the object keeps them.
        /// </summary>
        private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
