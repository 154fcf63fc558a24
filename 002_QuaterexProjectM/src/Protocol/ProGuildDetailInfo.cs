/*
 * Full view of one guild as a protobuf-net message: id, name, level and exp, member count and cap,
 * totals for fight power and TotalGIToken, the notice text, and the member list. Fields 1 to 9 are
 * required and always written. MemberList at field 10 is a repeated field written once per entry,
 * so an empty list adds nothing to the message.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;

namespace Quaterex.ProjectM.Protocol
{
    [Serializable, ProtoContract(Name="ProGuildDetailInfo")]
    public class ProGuildDetailInfo : IExtensible
    {
        private string _GuildId;
        [ProtoMember(1, IsRequired=true, Name="GuildId", DataFormat=DataFormat.Default)]
        public string GuildId
        {
            get { return _GuildId; }
            set { _GuildId = value; }
        }
        /// <summary>
        /// Name and Level sit at the same field numbers as GuildName and GuildLevel in
        /// ProGuildBriefInfo, but the two contracts are separate messages and share no data.
        /// </summary>
        private string _Name;
        [ProtoMember(2, IsRequired=true, Name="Name", DataFormat=DataFormat.Default)]
        public string Name
        {
            get { return _Name; }
            set { _Name = value; }
        }
        private int _Level;
        [ProtoMember(3, IsRequired=true, Name="Level", DataFormat=DataFormat.TwosComplement)]
        public int Level
        {
            get { return _Level; }
            set { _Level = value; }
        }
        private int _Exp;
        [ProtoMember(4, IsRequired=true, Name="Exp", DataFormat=DataFormat.TwosComplement)]
        public int Exp
        {
            get { return _Exp; }
            set { _Exp = value; }
        }
        private int _MemberCount;
        [ProtoMember(5, IsRequired=true, Name="MemberCount", DataFormat=DataFormat.TwosComplement)]
        public int MemberCount
        {
            get { return _MemberCount; }
            set { _MemberCount = value; }
        }
        private int _MemberMax;
        [ProtoMember(6, IsRequired=true, Name="MemberMax", DataFormat=DataFormat.TwosComplement)]
        public int MemberMax
        {
            get { return _MemberMax; }
            set { _MemberMax = value; }
        }
        private int _TotalFightPower;
        [ProtoMember(7, IsRequired=true, Name="TotalFightPower", DataFormat=DataFormat.TwosComplement)]
        public int TotalFightPower
        {
            get { return _TotalFightPower; }
            set { _TotalFightPower = value; }
        }
        private int _TotalGIToken;
        [ProtoMember(8, IsRequired=true, Name="TotalGIToken", DataFormat=DataFormat.TwosComplement)]
        public int TotalGIToken
        {
            get { return _TotalGIToken; }
            set { _TotalGIToken = value; }
        }
        /// <summary>
        /// Notice is a required string like the names and is sent as length-prefixed UTF-8.
        /// </summary>
        private string _Notice;
        [ProtoMember(9, IsRequired=true, Name="Notice", DataFormat=DataFormat.Default)]
        public string Notice
        {
            get { return _Notice; }
            set { _Notice = value; }
        }
        /// <summary>
        /// The list is created with the object and has no setter, so it is never null. protobuf-net
        /// fills it through the getter, and reading into an instance that already holds members
        /// appends to them.
        /// </summary>
        private readonly List<ProGuildMemberInfo> _MemberList = new List<ProGuildMemberInfo>();
        [ProtoMember(10, Name="MemberList", DataFormat=DataFormat.Default)]
        public List<ProGuildMemberInfo> MemberList
        {
            get { return _MemberList; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
