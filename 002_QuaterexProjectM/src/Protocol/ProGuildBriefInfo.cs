/*
 * Short summary of one guild as a protobuf-net message: its id, name and level, fight power, the
 * CEO's name and level, and member count against the cap. Every field is marked required, so
 * protobuf-net writes each one even when it holds its default, such as 0. The ints go out as plain
 * varints.
 */
using ProtoBuf;
using System;

namespace Quaterex.ProjectM.Protocol
{
    [Serializable, ProtoContract(Name="ProGuildBriefInfo")]
    public class ProGuildBriefInfo : IExtensible
    {
        /// <summary>
        /// GuildId is a string rather than a number and goes on the wire as length-prefixed UTF-8
        /// text.
        /// </summary>
        private string _GuildId;
        [ProtoMember(1, IsRequired=true, Name="GuildId", DataFormat=DataFormat.Default)]
        public string GuildId
        {
            get { return _GuildId; }
            set { _GuildId = value; }
        }
        private string _GuildName;
        [ProtoMember(2, IsRequired=true, Name="GuildName", DataFormat=DataFormat.Default)]
        public string GuildName
        {
            get { return _GuildName; }
            set { _GuildName = value; }
        }
        private int _GuildLevel;
        [ProtoMember(3, IsRequired=true, Name="GuildLevel", DataFormat=DataFormat.TwosComplement)]
        public int GuildLevel
        {
            get { return _GuildLevel; }
            set { _GuildLevel = value; }
        }
        /// <summary>
        /// Fight power is a 32-bit int, so it tops out at 2,147,483,647.
        /// </summary>
        private int _GuildFightPower;
        [ProtoMember(4, IsRequired=true, Name="GuildFightPower", DataFormat=DataFormat.TwosComplement)]
        public int GuildFightPower
        {
            get { return _GuildFightPower; }
            set { _GuildFightPower = value; }
        }
        private string _CEOName;
        [ProtoMember(5, IsRequired=true, Name="CEOName", DataFormat=DataFormat.Default)]
        public string CEOName
        {
            get { return _CEOName; }
            set { _CEOName = value; }
        }
        private int _CEOLevel;
        [ProtoMember(6, IsRequired=true, Name="CEOLevel", DataFormat=DataFormat.TwosComplement)]
        public int CEOLevel
        {
            get { return _CEOLevel; }
            set { _CEOLevel = value; }
        }
        /// <summary>
        /// GuildMemberCount and GuildMemberMax are separate fields, so 12 and 30 read as 12 members
        /// out of a possible 30. This class does not keep the count at or below the max.
        /// </summary>
        private int _GuildMemberCount;
        [ProtoMember(7, IsRequired=true, Name="GuildMemberCount", DataFormat=DataFormat.TwosComplement)]
        public int GuildMemberCount
        {
            get { return _GuildMemberCount; }
            set { _GuildMemberCount = value; }
        }
        private int _GuildMemberMax;
        [ProtoMember(8, IsRequired=true, Name="GuildMemberMax", DataFormat=DataFormat.TwosComplement)]
        public int GuildMemberMax
        {
            get { return _GuildMemberMax; }
            set { _GuildMemberMax = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
