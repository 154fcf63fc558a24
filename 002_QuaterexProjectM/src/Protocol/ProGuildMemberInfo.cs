/*
 * A protobuf-net message for one guild member: name, level, title, fight power and head card id
 * under wire tags 1 to 5 in that order. All members are required, so a zero int is still written
 * rather than skipped.
 */
using ProtoBuf;
using System;

namespace Quaterex.ProjectM.Protocol
{
    [Serializable, ProtoContract(Name="ProGuildMemberInfo")]
    public class ProGuildMemberInfo : IExtensible
    {
        private string _Name;
        /// <summary>
        /// Both sides match values by tag number, not by member name, so renumbering a member
        /// breaks reading of data written with the old number.
        /// </summary>
        [ProtoMember(1, IsRequired=true, Name="Name", DataFormat=DataFormat.Default)]
        public string Name
        {
            get { return _Name; }
            set { _Name = value; }
        }
        private int _Level;
        [ProtoMember(2, IsRequired=true, Name="Level", DataFormat=DataFormat.TwosComplement)]
        public int Level
        {
            get { return _Level; }
            set { _Level = value; }
        }
        private int _Title;
        [ProtoMember(3, IsRequired=true, Name="Title", DataFormat=DataFormat.TwosComplement)]
        public int Title
        {
            get { return _Title; }
            set { _Title = value; }
        }
        private int _FightPower;
        [ProtoMember(4, IsRequired=true, Name="FightPower", DataFormat=DataFormat.TwosComplement)]
        public int FightPower
        {
            get { return _FightPower; }
            set { _FightPower = value; }
        }
        private int _HeadCardId;
        [ProtoMember(5, IsRequired=true, Name="HeadCardId", DataFormat=DataFormat.TwosComplement)]
        public int HeadCardId
        {
            get { return _HeadCardId; }
            set { _HeadCardId = value; }
        }
        /// <summary>
        /// Store for fields the reader did not recognise, created on first request and written back
        /// when the message is serialized again.
        /// </summary>
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
