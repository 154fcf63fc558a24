/*
 * Describes one AI configuration row for protobuf-net: PrimaryKey is the AI id and AIType selects
 * the kind of AI. Both fields are required on the wire. The IExtensible object keeps fields this
 * class does not know, so they survive a read and a write.
 */
using System;
using ProtoBuf;
namespace Quaterex.ProjectM.Config
{
    /// <summary>
    /// AI row, keyed by PrimaryKey (the AI id).
    /// </summary>
    [Serializable, ProtoContract(Name=@"ConfAIInfo")]
    public class ConfAIInfo : IExtensible
    {
        private int _PrimaryKey;
        [ProtoMember(1, IsRequired = true, Name=@"PrimaryKey", DataFormat = DataFormat.TwosComplement)]
        public int PrimaryKey
        {
            get { return _PrimaryKey; }
            set { _PrimaryKey = value; }
        }
        private FightActorAIType _AIType;
        [ProtoMember(2, IsRequired = true, Name=@"AIType", DataFormat = DataFormat.TwosComplement)]
        public FightActorAIType AIType
        {
            get { return _AIType; }
            set { _AIType = value; }
        }
        private IExtension extensionObject;
        /// <summary>
        /// Extensible creates the extension object on first use only when createIfMissing is true.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
