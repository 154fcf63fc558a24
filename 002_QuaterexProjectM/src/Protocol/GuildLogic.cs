/*
 * Declares the request and reply messages for guild features, each a protobuf-net contract whose
 * members are matched on the wire by tag number. Most requests carry at most a single identifier
 * or text value. Most replies start with an int Result that is required and so always written,
 * followed by optional detail that is omitted when it equals its declared default. Repeated fields
 * are read-only lists created with the object, so callers fill them instead of assigning them.
 * Every class keeps tags it does not declare in its own extension object, so a message carrying
 * extra fields can be read and written again without losing them.
 */
using System;
using System.Collections.Generic;

namespace Quaterex.ProjectM.Protocol
{
    /// <summary>
    /// Declares no fields, so an instance without extension data encodes as an empty payload.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"GuildInfoReq")]
    public class GuildInfoReq : global::ProtoBuf.IExtensible
    {
        public GuildInfoReq()
        {
        }
        
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Can return a list of brief entries and a single detail object together. The detail stays
    /// null on the reading side whenever the sender left it unset.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"GuildInfoAck")]
    public class GuildInfoAck : global::ProtoBuf.IExtensible
    {
        public GuildInfoAck()
        {
        }
        
        private string _GuildId;
        /// <summary>
        /// Required but not initialised, so a new instance holds null here until the sender assigns
        /// an id.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"GuildId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string GuildId
        {
            get { return _GuildId; }
            set { _GuildId = value; }
        }
        /// <summary>
        /// Tag 2 is a repeated field. Its entries are written and read back in list order, and an
        /// empty list adds no bytes.
        /// </summary>
        private readonly global::System.Collections.Generic.List<ProGuildBriefInfo> _BriefList = new global::System.Collections.Generic.List<ProGuildBriefInfo>();
        [global::ProtoBuf.ProtoMember(2, Name = @"BriefList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<ProGuildBriefInfo> BriefList
        {
            get { return _BriefList; }
        }

        private ProGuildDetailInfo _DetailInfo;
        /// <summary>
        /// A null DetailInfo is treated as the default and skipped, so a reply may carry only the
        /// brief list.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"DetailInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public ProGuildDetailInfo DetailInfo
        {
            get { return _DetailInfo; }
            set { _DetailInfo = value; }
        }
        private bool _GuildInstanceRewardAviable;
        /// <summary>
        /// False is the default and is not written, so a reader cannot distinguish false from a
        /// field the sender never set.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"GuildInstanceRewardAviable", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(bool))]
        public bool GuildInstanceRewardAviable
        {
            get { return _GuildInstanceRewardAviable; }
            set { _GuildInstanceRewardAviable = value; }
        }
        private int _GITokenHandIn;
        /// <summary>
        /// An int varint under TwosComplement. Zero is skipped, a value of 5 costs two bytes with
        /// its key, and a negative value would take eleven.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"GITokenHandIn", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int GITokenHandIn
        {
            get { return _GITokenHandIn; }
            set { _GITokenHandIn = value; }
        }
  
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"GuildSearchReq")]
    public class GuildSearchReq : global::ProtoBuf.IExtensible
    {
        public GuildSearchReq()
        {
        }
        
        /// <summary>
        /// Starts as the empty string rather than null, matching its DefaultValue, so unset search
        /// text is omitted from the stream and reads back unchanged.
        /// </summary>
        private string _StrSearch = string.Empty;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"StrSearch", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string StrSearch
        {
            get { return _StrSearch; }
            set { _StrSearch = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    /// <summary>
    /// Carries only the repeated BriefList, so a reply with no entries encodes as an empty payload.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"GuildSearchAck")]
    public class GuildSearchAck : global::ProtoBuf.IExtensible
    {
        public GuildSearchAck()
        {
        }
        
        /// <summary>
        /// Tag 1 here, whereas GuildInfoAck carries the same element type at tag 2, so the two
        /// replies cannot be decoded as one another.
        /// </summary>
        private readonly global::System.Collections.Generic.List<ProGuildBriefInfo> _BriefList = new global::System.Collections.Generic.List<ProGuildBriefInfo>();
        [global::ProtoBuf.ProtoMember(1, Name = @"BriefList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<ProGuildBriefInfo> BriefList
        {
            get { return _BriefList; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    /// <summary>
    /// Sends just the target guild id as required tag 1, the same tag and type as
    /// GuildInfoAck.GuildId.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"GuildApplyReq")]
    public class GuildApplyReq : global::ProtoBuf.IExtensible
    {
        public GuildApplyReq()
        {
        }
        
        private string _GuildId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"GuildId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string GuildId
        {
            get { return _GuildId; }
            set { _GuildId = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Result at tag 1 and DetailInfo at tag 2 give this reply the same wire layout as
    /// GuildCreateAck and GuildPromotionAck, so changing a tag or type in one breaks the symmetry
    /// with the others.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"GuildApplyAck")]
    public class GuildApplyAck : global::ProtoBuf.IExtensible
    {
        public GuildApplyAck()
        {
        }
        
        /// <summary>
        /// Required, so even a zero result is written: one key byte plus one value byte.
        /// </summary>
        private int _Result;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"Result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Result
        {
            get { return _Result; }
            set { _Result = value; }
        }
        private ProGuildDetailInfo _DetailInfo;
        /// <summary>
        /// Optional sub-message. Null is skipped, and a reader that sees no tag 2 leaves DetailInfo
        /// null.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"DetailInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public ProGuildDetailInfo DetailInfo
        {
            get { return _DetailInfo; }
            set { _DetailInfo = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Carries a single required name string at tag 1.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"GuildCreateReq")]
    public class GuildCreateReq : global::ProtoBuf.IExtensible
    {
        public GuildCreateReq()
        {
        }
        
        /// <summary>
        /// Null until assigned. Strings are written length-prefixed, so a name of 10 ASCII
        /// characters costs 12 bytes including key and length.
        /// </summary>
        private string _GuildName;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"GuildName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string GuildName
        {
            get { return _GuildName; }
            set { _GuildName = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Shares the Result and DetailInfo layout of GuildApplyAck.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"GuildCreateAck")]
    public class GuildCreateAck : global::ProtoBuf.IExtensible
    {
        public GuildCreateAck()
        {
        }
        
        private int _Result;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"Result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Result
        {
            get { return _Result; }
            set { _Result = value; }
        }
        private ProGuildDetailInfo _DetailInfo;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"DetailInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public ProGuildDetailInfo DetailInfo
        {
            get { return _DetailInfo; }
            set { _DetailInfo = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Every member is required, so all four flags are written on every send, even when false, and
    /// the reader gets an explicit value for each.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"GuildPromotionReq")]
    public class GuildPromotionReq : global::ProtoBuf.IExtensible
    {
        public GuildPromotionReq()
        {
        }
        
        /// <summary>
        /// Required string with no initializer, null until set.
        /// </summary>
        private string _MemberUserId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"MemberUserId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string MemberUserId
        {
            get { return _MemberUserId; }
            set { _MemberUserId = value; }
        }
        private bool _BSetCEO;
        /// <summary>
        /// Bools use the default varint format, 0 or 1, so each flag costs two bytes including its
        /// key. All four flags together add eight bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"BSetCEO", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool BSetCEO
        {
            get { return _BSetCEO; }
            set { _BSetCEO = value; }
        }
        private bool _BSetVP;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"BSetVP", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool BSetVP
        {
            get { return _BSetVP; }
            set { _BSetVP = value; }
        }
        private bool _BSetStaff;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name = @"BSetStaff", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool BSetStaff
        {
            get { return _BSetStaff; }
            set { _BSetStaff = value; }
        }
        private bool _BFire;
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name = @"BFire", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool BFire
        {
            get { return _BFire; }
            set { _BFire = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Returns a Result together with an optional DetailInfo, in the same layout as the apply and
    /// create replies.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"GuildPromotionAck")]
    public class GuildPromotionAck : global::ProtoBuf.IExtensible
    {
        public GuildPromotionAck()
        {
        }
        
        private int _Result;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"Result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Result
        {
            get { return _Result; }
            set { _Result = value; }
        }
        private ProGuildDetailInfo _DetailInfo;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"DetailInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public ProGuildDetailInfo DetailInfo
        {
            get { return _DetailInfo; }
            set { _DetailInfo = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Names one member by user id at required tag 1.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"GuildMemberObserveReq")]
    public class GuildMemberObserveReq : global::ProtoBuf.IExtensible
    {
        public GuildMemberObserveReq()
        {
        }
        
        private string _MemberUserId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"MemberUserId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string MemberUserId
        {
            get { return _MemberUserId; }
            set { _MemberUserId = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Pairs a required Result with a repeated list of battle slots for the observed member.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"GuildMemberObserveAck")]
    public class GuildMemberObserveAck : global::ProtoBuf.IExtensible
    {
        public GuildMemberObserveAck()
        {
        }
        
        private int _Result;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"Result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Result
        {
            get { return _Result; }
            set { _Result = value; }
        }
        /// <summary>
        /// Read-only and created with the object, so it is never null. Received slots are appended
        /// in the order they arrive.
        /// </summary>
        private readonly global::System.Collections.Generic.List<ProBattleSlotInfo> _MemberBattleTeam = new global::System.Collections.Generic.List<ProBattleSlotInfo>();
        [global::ProtoBuf.ProtoMember(2, Name = @"MemberBattleTeam", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<ProBattleSlotInfo> MemberBattleTeam
        {
            get { return _MemberBattleTeam; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Declares no fields, so it encodes as an empty payload when no extension data is present.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"GuildEventReq")]
    public class GuildEventReq : global::ProtoBuf.IExtensible
    {
        public GuildEventReq()
        {
        }
        
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// The reply consists only of the repeated EventList at tag 1. No entries means zero bytes.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"GuildEventAck")]
    public class GuildEventAck : global::ProtoBuf.IExtensible
    {
        public GuildEventAck()
        {
        }
        
        /// <summary>
        /// Items are appended on read, so reusing one instance across several reads accumulates
        /// events from each.
        /// </summary>
        private readonly global::System.Collections.Generic.List<ProGuildEventInfo> _EventList = new global::System.Collections.Generic.List<ProGuildEventInfo>();
        [global::ProtoBuf.ProtoMember(1, Name = @"EventList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<ProGuildEventInfo> EventList
        {
            get { return _EventList; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Declares no fields of its own.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"GuildResignReq")]
    public class GuildResignReq : global::ProtoBuf.IExtensible
    {
        public GuildResignReq()
        {
        }
        
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Result is the only field and is required, so every reply costs at least two bytes: key 0x08
    /// and a one-byte varint for a result from 0 to 127.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"GuildResignAck")]
    public class GuildResignAck : global::ProtoBuf.IExtensible
    {
        public GuildResignAck()
        {
        }
        
        private int _Result;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"Result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Result
        {
            get { return _Result; }
            set { _Result = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Carries one required text value at tag 1.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"GuildNotcieSetReq")]
    public class GuildNotcieSetReq : global::ProtoBuf.IExtensible
    {
        public GuildNotcieSetReq()
        {
        }
        
        /// <summary>
        /// Required with no initializer, so it stays null until assigned.
        /// </summary>
        private string _NewNotice;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"NewNotice", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string NewNotice
        {
            get { return _NewNotice; }
            set { _NewNotice = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }


}
