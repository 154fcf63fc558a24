/*
 * Holds one configurable constant as a protobuf-net contract: an enum id under tag 1 and a
 * required int value under tag 2.
 */
using System;
using ProtoBuf;
namespace Quaterex.ProjectM.Config
{
    /// <summary>
    /// Configurable constant, keyed by ID.
    /// </summary>
    [Serializable, ProtoContract(Name=@"ConfConfigableConst")]
    public class ConfConfigableConst : IExtensible
    {
        /// <summary>
        /// The id is written as the enum's integer, so renumbering a ConfigableConstId member makes
        /// existing data resolve to a different constant.
        /// </summary>
        private ConfigableConstId _ID;
        [ProtoMember(1, IsRequired = true, Name=@"ID", DataFormat = DataFormat.TwosComplement)]
        public ConfigableConstId ID
        {
            get { return _ID; }
            set { _ID = value; }
        }
        private int _Value;
        [ProtoMember(2, IsRequired = true, Name=@"Value", DataFormat = DataFormat.TwosComplement)]
        public int Value
        {
            get { return _Value; }
            set { _Value = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
