/*
 * Holds the display data of one piece of equipment as a protobuf-net contract: a required int id
 * under tag 1 and three required strings for name, icon resource and description under tags 2 to
 * 4.
 */
using System;
using ProtoBuf;
namespace Quaterex.ProjectM.Config
{
    /// <summary>
    /// Equipment row, keyed by PrimaryKey (the equip id).
    /// </summary>
    [Serializable, ProtoContract(Name=@"ConfEquipInfo")]
    public class ConfEquipInfo : IExtensible
    {
        private int _PrimaryKey;
        [ProtoMember(1, IsRequired = true, Name=@"PrimaryKey", DataFormat = DataFormat.TwosComplement)]
        public int PrimaryKey
        {
            get { return _PrimaryKey; }
            set { _PrimaryKey = value; }
        }
        /// <summary>
        /// Strings are written as length-prefixed UTF-8, so a name with multi-byte characters costs
        /// more bytes than its character count. A three-character name of two-byte characters needs
        /// six bytes of text.
        /// </summary>
        private string _Name;
        [ProtoMember(2, IsRequired = true, Name=@"Name", DataFormat = DataFormat.Default)]
        public string Name
        {
            get { return _Name; }
            set { _Name = value; }
        }
        private string _IconRes;
        [ProtoMember(3, IsRequired = true, Name=@"IconRes", DataFormat = DataFormat.Default)]
        public string IconRes
        {
            get { return _IconRes; }
            set { _IconRes = value; }
        }
        private string _Desc;
        [ProtoMember(4, IsRequired = true, Name=@"Desc", DataFormat = DataFormat.Default)]
        public string Desc
        {
            get { return _Desc; }
            set { _Desc = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
