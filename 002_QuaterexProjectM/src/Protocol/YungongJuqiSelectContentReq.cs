/*
 * Request message carrying the chosen content index as a required int under wire tag 1; GameServer
 * accepts 0 up to its content count minus one, so with 3 contents an index of 3 gets Result 1.
 */
using ProtoBuf;
using System;

namespace Quaterex.ProjectM.Protocol
{
    [Serializable, ProtoContract(Name="YungongJuqiSelectContentReq")]
    public class YungongJuqiSelectContentReq : IExtensible
    {
        private int _ContentIndex;
        [ProtoMember(1, IsRequired=true, Name="ContentIndex", DataFormat=DataFormat.TwosComplement)]
        public int ContentIndex
        {
            get { return _ContentIndex; }
            set { _ContentIndex = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
