/*
 * Reply message with one required int, Result, under wire tag 1; GameServer fills it from
 * SelectContent, giving 0 for success, 1 for an out-of-range index and 2 when no active count is
 * left.
 */
using ProtoBuf;
using System;

namespace Quaterex.ProjectM.Protocol
{
    [Serializable, ProtoContract(Name="YungongJuqiSelectContentAck")]
    public class YungongJuqiSelectContentAck : IExtensible
    {
        private int _Result;
        [ProtoMember(1, IsRequired=true, Name="Result", DataFormat=DataFormat.TwosComplement)]
        public int Result
        {
            get { return _Result; }
            set { _Result = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
