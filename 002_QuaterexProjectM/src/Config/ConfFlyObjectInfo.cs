/*
 * Holds one fly object row as a protobuf-net contract: an id, a speed and a collision radius, all
 * required ints under tags 1 to 3, plus a store for unknown fields.
 */
using System;
using ProtoBuf;
namespace Quaterex.ProjectM.Config
{
    /// <summary>
    /// Fly object row, keyed by PrimaryKey; Speed in units per second.
    /// </summary>
    [Serializable, ProtoContract(Name=@"ConfFlyObjectInfo")]
    public class ConfFlyObjectInfo : IExtensible
    {
        private int _PrimaryKey;
        [ProtoMember(1, IsRequired = true, Name=@"PrimaryKey", DataFormat = DataFormat.TwosComplement)]
        public int PrimaryKey
        {
            get { return _PrimaryKey; }
            set { _PrimaryKey = value; }
        }
        /// <summary>
        /// Kept as an integer speed per second, so fractional speeds cannot be expressed. Over a
        /// 0.5 second step, a Speed of 600 covers 300 units.
        /// </summary>
        private int _Speed;
        [ProtoMember(2, IsRequired = true, Name=@"Speed", DataFormat = DataFormat.TwosComplement)]
        public int Speed
        {
            get { return _Speed; }
            set { _Speed = value; }
        }
        private int _CollisionRadius;
        [ProtoMember(3, IsRequired = true, Name=@"CollisionRadius", DataFormat = DataFormat.TwosComplement)]
        public int CollisionRadius
        {
            get { return _CollisionRadius; }
            set { _CollisionRadius = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
