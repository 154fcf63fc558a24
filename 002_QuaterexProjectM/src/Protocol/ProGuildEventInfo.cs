/*
 * One entry of a guild's event log as a protobuf-net message: what happened, when it happened, and
 * the title and name of the member who did it.
 */
using ProtoBuf;
using System;

namespace Quaterex.ProjectM.Protocol
{
    /// <summary>
    /// EventType holds a GuildEvent value; Time is .NET ticks.
    /// </summary>
    [Serializable, ProtoContract(Name="ProGuildEventInfo")]
    public class ProGuildEventInfo : IExtensible
    {
        private int _EventType;
        [ProtoMember(1, IsRequired=true, Name="EventType", DataFormat=DataFormat.TwosComplement)]
        public int EventType
        {
            get { return _EventType; }
            set { _EventType = value; }
        }
        /// <summary>
        /// Ticks count 100-nanosecond steps, so one second is 10,000,000; new DateTime(Time) turns
        /// the value back into a date. It is sent as a 64-bit varint.
        /// </summary>
        private long _Time;
        [ProtoMember(2, IsRequired=true, Name="Time", DataFormat=DataFormat.TwosComplement)]
        public long Time
        {
            get { return _Time; }
            set { _Time = value; }
        }
        /// <summary>
        /// OperatorTitle is an int code, and OperatorName is the display name sent beside it as
        /// text.
        /// </summary>
        private int _OperatorTitle;
        [ProtoMember(3, IsRequired=true, Name="OperatorTitle", DataFormat=DataFormat.TwosComplement)]
        public int OperatorTitle
        {
            get { return _OperatorTitle; }
            set { _OperatorTitle = value; }
        }
        private string _OperatorName;
        [ProtoMember(4, IsRequired=true, Name="OperatorName", DataFormat=DataFormat.Default)]
        public string OperatorName
        {
            get { return _OperatorName; }
            set { _OperatorName = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
