/*
 * A protobuf-net message carrying one required integer, Result, plus extension storage that keeps
 * fields this contract does not declare.
 */
using ProtoBuf;
using System;

namespace Quaterex.ProjectM.Protocol
{
    [Serializable, ProtoContract(Name="GuildDismissAck")]
    public class GuildDismissAck : IExtensible
    {
        private int _Result;
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }

        /// <summary>
        /// IsRequired means Result is written even when it is 0. TwosComplement encodes it as a
        /// plain varint, so a negative code takes ten bytes.
        /// </summary>
        [ProtoMember(1, IsRequired=true, Name="Result", DataFormat=DataFormat.TwosComplement)]
        public int Result
        {
            get
            {
                return this._Result;
            }
            set
            {
                this._Result = value;
            }
        }

    }
}
