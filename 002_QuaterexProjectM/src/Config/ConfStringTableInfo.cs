/*
 * One string-table row, a Key and its display Value, sent by protobuf-net and loaded from JSON by
 * ConfigDataLoader. The loader indexes rows by Key, so two rows with one Key make the whole table
 * fail to load.
 */
using System;
using ProtoBuf;
namespace Quaterex.ProjectM.Config
{
    /// <summary>
    /// Display string, keyed by Key.
    /// </summary>
    [Serializable, ProtoContract(Name=@"ConfStringTableInfo")]
    public class ConfStringTableInfo : IExtensible
    {
        private string _Key;
        [ProtoMember(1, IsRequired = true, Name=@"Key", DataFormat = DataFormat.Default)]
        public string Key
        {
            get { return _Key; }
            set { _Key = value; }
        }
        private string _Value;
        [ProtoMember(2, IsRequired = true, Name=@"Value", DataFormat = DataFormat.Default)]
        public string Value
        {
            get { return _Value; }
            set { _Value = value; }
        }
        /// <summary>
        /// Fields read from the wire with numbers this class does not declare are kept here and
        /// written back out when the object is serialized again.
        /// </summary>
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
