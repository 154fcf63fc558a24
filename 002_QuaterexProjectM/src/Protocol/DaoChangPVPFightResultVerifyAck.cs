/*
 * Declares the protobuf-net message returned after a fight result has been checked. Fields are
 * matched on the wire by tag number, not by member name. Result is required, so it is written even
 * when zero. Every other scalar and sub-message carries a DefaultValue, so a value equal to that
 * default is left out of the stream and reads back as the default. PlayerList is a repeated field
 * reachable only through its getter, and tags this class does not declare are kept in the
 * extension object, so they survive a read followed by a write.
 */
using System;
using System.Collections.Generic;

namespace Quaterex.ProjectM.Protocol
{
    /// <summary>
    /// Serializable also admits the type to .NET runtime serialization. The contract Name is
    /// metadata only: the encoded bytes hold tag numbers, so renaming the class leaves its encoding
    /// unchanged.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"DaoChangPVPFightResultVerifyAck")]
    public class DaoChangPVPFightResultVerifyAck : global::ProtoBuf.IExtensible
    {
        public DaoChangPVPFightResultVerifyAck()
        {
        }
        
        private int _Result;
        /// <summary>
        /// TwosComplement writes a plain varint, so a non-negative code below 128 takes one byte
        /// after the tag byte, while any negative code takes ten.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"Result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Result
        {
            get { return _Result; }
            set { _Result = value; }
        }
        private ProPVPFightInfo _FightInfo;
        /// <summary>
        /// A null FightInfo matches the declared default and is not written, and a reader that
        /// receives no tag 2 leaves the property null, so consumers must expect null here.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"FightInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public ProPVPFightInfo FightInfo
        {
            get { return _FightInfo; }
            set { _FightInfo = value; }
        }
        private ProPVPFightDropInfo _DropInfo;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"DropInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public ProPVPFightDropInfo DropInfo
        {
            get { return _DropInfo; }
            set { _DropInfo = value; }
        }
        private long _SuperBuffEndTime;
        /// <summary>
        /// As a long varint, zero is omitted entirely. A value such as 1000 costs two bytes plus
        /// the one-byte key for tag 4.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"SuperBuffEndTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long SuperBuffEndTime
        {
            get { return _SuperBuffEndTime; }
            set { _SuperBuffEndTime = value; }
        }
        private uint _ChallengeNumLeft;
        /// <summary>
        /// For an unsigned field, TwosComplement is an ordinary varint with no sign handling. Zero
        /// matches the default and is skipped.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"ChallengeNumLeft", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint ChallengeNumLeft
        {
            get { return _ChallengeNumLeft; }
            set { _ChallengeNumLeft = value; }
        }
        /// <summary>
        /// Created once and never replaced, so PlayerList is never null and callers add to it
        /// rather than assign it. Deserializing appends each received entry to this list, and an
        /// empty list writes no bytes at all.
        /// </summary>
        private readonly global::System.Collections.Generic.List<ProDaoChangPlayerRankInfo> _PlayerList = new global::System.Collections.Generic.List<ProDaoChangPlayerRankInfo>();
        [global::ProtoBuf.ProtoMember(6, Name = @"PlayerList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<ProDaoChangPlayerRankInfo> PlayerList
        {
            get { return _PlayerList; }
        }

        private bool _SuperBuffOpen;
        /// <summary>
        /// False equals the default and is not sent, so a reader cannot tell an explicit false from
        /// an absent field.
        /// </summary>
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"SuperBuffOpen", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(bool))]
        public bool SuperBuffOpen
        {
            get { return _SuperBuffOpen; }
            set { _SuperBuffOpen = value; }
        }

        /// <summary>
        /// Holds fields whose tags this class does not declare. GetExtensionObject creates it only
        /// when called with createIfMissing true, so it stays null for messages that carried no
        /// unknown tags.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
