/*
 * Describes one entry of the first-recharge gift box as a protobuf-net contract: the entry id, an
 * ItemType enum, an item id and a count, all required and under tags 1 to 4.
 */
using System;
using ProtoBuf;
namespace Quaterex.ProjectM.Config
{
    /// <summary>
    /// Item of the first-recharge gift box, keyed by PrimaryKey.
    /// </summary>
    [Serializable, ProtoContract(Name=@"ConfFirstRechargeGiftBox")]
    public class ConfFirstRechargeGiftBox : IExtensible
    {
        private int _PrimaryKey;
        [ProtoMember(1, IsRequired = true, Name=@"PrimaryKey", DataFormat = DataFormat.TwosComplement)]
        public int PrimaryKey
        {
            get { return _PrimaryKey; }
            set { _PrimaryKey = value; }
        }
        /// <summary>
        /// The enum goes on the wire as its integer value, so renumbering ItemType members changes
        /// what stored entries decode to.
        /// </summary>
        private ItemType _ItemType;
        [ProtoMember(2, IsRequired = true, Name=@"ItemType", DataFormat = DataFormat.TwosComplement)]
        public ItemType ItemType
        {
            get { return _ItemType; }
            set { _ItemType = value; }
        }
        private int _ItemId;
        [ProtoMember(3, IsRequired = true, Name=@"ItemId", DataFormat = DataFormat.TwosComplement)]
        public int ItemId
        {
            get { return _ItemId; }
            set { _ItemId = value; }
        }
        /// <summary>
        /// An int count with no lower bound in this class. A negative number is stored and, under
        /// TwosComplement, encoded in ten bytes.
        /// </summary>
        private int _ItemNum;
        [ProtoMember(4, IsRequired = true, Name=@"ItemNum", DataFormat = DataFormat.TwosComplement)]
        public int ItemNum
        {
            get { return _ItemNum; }
            set { _ItemNum = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
