/*
 * Holds one avatar config row as a protobuf-net contract: four required 32-bit ints under tags 1
 * to 4, plus a store for unknown fields. Each property is a plain get/set over its backing field,
 * so a row is filled by the deserializer or by assignment in any order.
 */
using System;
using ProtoBuf;
namespace Quaterex.ProjectM.Config
{
    /// <summary>
    /// Avatar row, keyed by PrimaryKey (the avatar id).
    /// </summary>
    [Serializable, ProtoContract(Name=@"ConfAvatarInfo")]
    public class ConfAvatarInfo : IExtensible
    {
        private int _PrimaryKey;
        /// <summary>
        /// IsRequired makes the serializer always write this value, even when it is zero.
        /// TwosComplement writes it as a plain varint, so 0 to 127 takes one byte after the key,
        /// but any negative value takes ten.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name=@"PrimaryKey", DataFormat = DataFormat.TwosComplement)]
        public int PrimaryKey
        {
            get { return _PrimaryKey; }
            set { _PrimaryKey = value; }
        }
        private int _CommonAnimationId;
        [ProtoMember(2, IsRequired = true, Name=@"CommonAnimationId", DataFormat = DataFormat.TwosComplement)]
        public int CommonAnimationId
        {
            get { return _CommonAnimationId; }
            set { _CommonAnimationId = value; }
        }
        private int _CollisionRadius;
        [ProtoMember(3, IsRequired = true, Name=@"CollisionRadius", DataFormat = DataFormat.TwosComplement)]
        public int CollisionRadius
        {
            get { return _CollisionRadius; }
            set { _CollisionRadius = value; }
        }
        private int _SelectedCollisionRadius;
        [ProtoMember(4, IsRequired = true, Name=@"SelectedCollisionRadius", DataFormat = DataFormat.TwosComplement)]
        public int SelectedCollisionRadius
        {
            get { return _SelectedCollisionRadius; }
            set { _SelectedCollisionRadius = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
