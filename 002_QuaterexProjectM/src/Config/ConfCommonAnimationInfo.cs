/*
 * Pairs an animation id with an animation name for protobuf-net: a required int under tag 1 and a
 * required string under tag 2, plus a store for unknown fields.
 */
using System;
using ProtoBuf;
namespace Quaterex.ProjectM.Config
{
    /// <summary>
    /// Animation row, keyed by PrimaryKey; the name keys ProcessData.json.
    /// </summary>
    [Serializable, ProtoContract(Name=@"ConfCommonAnimationInfo")]
    public class ConfCommonAnimationInfo : IExtensible
    {
        private int _PrimaryKey;
        [ProtoMember(1, IsRequired = true, Name=@"PrimaryKey", DataFormat = DataFormat.TwosComplement)]
        public int PrimaryKey
        {
            get { return _PrimaryKey; }
            set { _PrimaryKey = value; }
        }
        /// <summary>
        /// The string is taken as is, with no normalising, so its case and spelling must match the
        /// key used in ProcessData.json.
        /// </summary>
        private string _CommonAnimationName;
        [ProtoMember(2, IsRequired = true, Name=@"CommonAnimationName", DataFormat = DataFormat.Default)]
        public string CommonAnimationName
        {
            get { return _CommonAnimationName; }
            set { _CommonAnimationName = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
