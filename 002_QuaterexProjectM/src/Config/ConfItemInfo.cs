/*
 * Holds the display data of one item as a protobuf-net contract: two required ints under tags 1
 * and 2, and three required strings for name, icon and description under tags 3 to 5.
 */
using System;
using ProtoBuf;
namespace Quaterex.ProjectM.Config
{
    /// <summary>
    /// Item row, keyed by PrimaryKey, equal to ID.
    /// </summary>
    [Serializable, ProtoContract(Name=@"ConfItemInfo")]
    public class ConfItemInfo : IExtensible
    {
        private int _PrimaryKey;
        [ProtoMember(1, IsRequired = true, Name=@"PrimaryKey", DataFormat = DataFormat.TwosComplement)]
        public int PrimaryKey
        {
            get { return _PrimaryKey; }
            set { _PrimaryKey = value; }
        }
        /// <summary>
        /// ID is stored apart from PrimaryKey and nothing here ties them together. A row built by
        /// hand has to set both, since setting one never changes the other.
        /// </summary>
        private int _ID;
        [ProtoMember(2, IsRequired = true, Name=@"ID", DataFormat = DataFormat.TwosComplement)]
        public int ID
        {
            get { return _ID; }
            set { _ID = value; }
        }
        private string _Name;
        [ProtoMember(3, IsRequired = true, Name=@"Name", DataFormat = DataFormat.Default)]
        public string Name
        {
            get { return _Name; }
            set { _Name = value; }
        }
        /// <summary>
        /// Icon is a resource string taken as is, with no lookup or check in this class.
        /// </summary>
        private string _Icon;
        [ProtoMember(4, IsRequired = true, Name=@"Icon", DataFormat = DataFormat.Default)]
        public string Icon
        {
            get { return _Icon; }
            set { _Icon = value; }
        }
        private string _Desc;
        [ProtoMember(5, IsRequired = true, Name=@"Desc", DataFormat = DataFormat.Default)]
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
