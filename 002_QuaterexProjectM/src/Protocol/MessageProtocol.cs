/*
 * Defines protobuf-net data contracts for messages exchanged between client and server, split
 * across two namespaces. Each class maps its properties to numbered protobuf fields through
 * ProtoMember attributes, so the tag numbers, not the property names or declaration order, fix the
 * wire layout both peers must share. The classes hold no logic: a caller fills the properties and
 * hands the object to a protobuf-net serializer, and the receiver gets a new instance filled in
 * field by field. Every class implements IExtensible and keeps an extension object, so fields with
 * tags it does not declare survive a decode and re-encode. Several classes declare no fields and
 * encode to an empty body, so for them only the type that is sent carries meaning.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
namespace Quaterex.ProjectM.Protocol{
/// <summary>
/// Carries three integers on tags 1 to 3, all marked IsRequired, so protobuf-net writes each one
/// even when it holds 0 instead of skipping it as a default value.
/// </summary>
[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"YungongJuqiActiveCountPurchaseAck")]
public class YungongJuqiActiveCountPurchaseAck : global::ProtoBuf.IExtensible
{
    /// <summary>
    /// Backing field for tag 1; it stays 0 until it is set or decoded.
    /// </summary>
    private int _Result;
    private int _ActiveCountPurchaseNum;
    private int _ActiveCountLeft;
    /// <summary>
    /// Stays null until protobuf-net stores unknown fields read from the wire, or until
    /// GetExtensionObject is called with createIfMissing set to true.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    
    public YungongJuqiActiveCountPurchaseAck(){}
    
    /// <summary>
    /// TwosComplement encodes the int as a plain varint: 1 becomes the tag byte 0x08 followed by
    /// 0x01, while a negative value such as -1 is sign-extended to 64 bits and takes ten bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"Result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Result
    {
        get { return _Result; }
        set { _Result = value; }
    }
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"ActiveCountPurchaseNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int ActiveCountPurchaseNum
    {
        get { return _ActiveCountPurchaseNum; }
        set { _ActiveCountPurchaseNum = value; }
    }
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"ActiveCountLeft", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int ActiveCountLeft
    {
        get { return _ActiveCountLeft; }
        set { _ActiveCountLeft = value; }
    }
    /// <summary>
    /// Explicit interface implementation, so it is reachable only through an IExtensible reference.
    /// The field is passed by ref so the library helper can create the extension object lazily and
    /// store it back; with createIfMissing false and nothing stored, the field stays null.
    /// </summary>
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}
/// <summary>
/// Declares no fields, so an instance encodes to zero bytes apart from any extension data it
/// carries.
/// </summary>
[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"FaceBookShareReq")]
public class FaceBookShareReq : global::ProtoBuf.IExtensible
{
    
    private global::ProtoBuf.IExtension extensionObject;
    public FaceBookShareReq(){}
    
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}
/// <summary>
/// Pairs a required integer on tag 1 with a repeated list of item entries on tag 2.
/// </summary>
[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"FaceBookShareAck")]
public class FaceBookShareAck : global::ProtoBuf.IExtensible
{
    private int _Result;
    /// <summary>
    /// Built in the field initializer, so the list is never null, whether the object comes from the
    /// constructor or from decoding.
    /// </summary>
    private readonly global::System.Collections.Generic.List<ProDropItemInfo> _ItemGet = new global::System.Collections.Generic.List<ProDropItemInfo>();
    private global::ProtoBuf.IExtension extensionObject;
    
    public FaceBookShareAck(){}
    
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"Result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Result
    {
        get { return _Result; }
        set { _Result = value; }
    }
    /// <summary>
    /// Has no setter; protobuf-net adds each decoded entry to the existing list. Decoding into an
    /// instance that already holds entries therefore appends to them rather than replacing them. An
    /// empty list writes nothing on tag 2.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, Name=@"ItemGet", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<ProDropItemInfo> ItemGet
    {
        get { return _ItemGet; }
    }
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}
}
namespace Ice.ServerFramework.Protocol{
/// <summary>
/// Tags 1 and 2 are required; tag 3 is optional and governed by the DefaultValue attribute on its
/// property.
/// </summary>
[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"LoginByAuthTokenAck")]
public class LoginByAuthTokenAck : global::ProtoBuf.IExtensible
{
    private int _Result;
    /// <summary>
    /// Written as a varint of 0 or 1, and, because it is required, written even when false.
    /// </summary>
    private bool _NeedRedirect;
    /// <summary>
    /// Starts as "", matching the DefaultValue attribute below. A message that lacks tag 3
    /// therefore decodes with "" rather than null. If one of these two values changes without the
    /// other, a default instance no longer matches what the serializer treats as unset.
    /// </summary>
    private string _SessionToken = "";
    private global::ProtoBuf.IExtension extensionObject;
    
    public LoginByAuthTokenAck(){}
    
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"Result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Result
    {
        get { return _Result; }
        set { _Result = value; }
    }
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"NeedRedirect", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool NeedRedirect
    {
        get { return _NeedRedirect; }
        set { _NeedRedirect = value; }
    }
    /// <summary>
    /// With IsRequired false and a DefaultValue of "", protobuf-net skips tag 3 whenever
    /// SessionToken equals "", so only a non-empty token takes up space on the wire.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"SessionToken", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string SessionToken
    {
        get { return _SessionToken; }
        set { _SessionToken = value; }
    }
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}
/// <summary>
/// Declares no fields; the message type alone is its content.
/// </summary>
[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ServerDisconnectNtf")]
public class ServerDisconnectNtf : global::ProtoBuf.IExtensible
{
    
    private global::ProtoBuf.IExtension extensionObject;
    public ServerDisconnectNtf(){}
    
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}
/// <summary>
/// Four required strings on tags 1 to 4. Unlike the SessionToken field above, none of them has an
/// initializer, so each starts as null until it is set or decoded.
/// </summary>
[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"LoginByAuthTokenReq")]
public class LoginByAuthTokenReq : global::ProtoBuf.IExtensible
{
    /// <summary>
    /// Carried on tag 1.
    /// </summary>
    private string _AuthToken;
    private string _ClientVersion;
    private string _ClientDeviceId;
    private string _RealmId;
    private global::ProtoBuf.IExtension extensionObject;
    
    public LoginByAuthTokenReq(){}
    
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"AuthToken", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string AuthToken
    {
        get { return _AuthToken; }
        set { _AuthToken = value; }
    }
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"ClientVersion", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string ClientVersion
    {
        get { return _ClientVersion; }
        set { _ClientVersion = value; }
    }
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"ClientDeviceId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string ClientDeviceId
    {
        get { return _ClientDeviceId; }
        set { _ClientDeviceId = value; }
    }
    /// <summary>
    /// Carried as a string on tag 4, not as a number.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"RealmId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string RealmId
    {
        get { return _RealmId; }
        set { _RealmId = value; }
    }
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}
/// <summary>
/// Holds only a required integer on tag 1, so its encoded body is the tag byte 0x08 followed by the
/// varint value.
/// </summary>
[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"LoginBySessionTokenAck")]
public class LoginBySessionTokenAck : global::ProtoBuf.IExtensible
{
    private int _Result;
    private global::ProtoBuf.IExtension extensionObject;
    
    public LoginBySessionTokenAck(){}
    
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"Result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Result
    {
        get { return _Result; }
        set { _Result = value; }
    }
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}
/// <summary>
/// Tag numbers are scoped to each message. ClientVersion sits on tag 2 here and on tag 2 in the
/// auth-token request only because each contract assigns it that number, not because the two are
/// linked.
/// </summary>
[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"LoginBySessionTokenReq")]
public class LoginBySessionTokenReq : global::ProtoBuf.IExtensible
{
    /// <summary>
    /// No initializer, so it starts as null, unlike the defaulted SessionToken field in the
    /// auth-token acknowledgement.
    /// </summary>
    private string _SessionToken;
    private string _ClientVersion;
    private global::ProtoBuf.IExtension extensionObject;
    
    public LoginBySessionTokenReq(){}
    
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"SessionToken", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string SessionToken
    {
        get { return _SessionToken; }
        set { _SessionToken = value; }
    }
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"ClientVersion", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string ClientVersion
    {
        get { return _ClientVersion; }
        set { _ClientVersion = value; }
    }
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}
}
namespace Quaterex.ProjectM.Protocol{
/// <summary>
/// Holds one required string on tag 1.
/// </summary>
[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CharCreateReq")]
public class CharCreateReq : global::ProtoBuf.IExtensible
{
    private string _Name;
    private global::ProtoBuf.IExtension extensionObject;
    
    public CharCreateReq(){}
    
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"Name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string Name
    {
        get { return _Name; }
        set { _Name = value; }
    }
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}
/// <summary>
/// Holds one required integer on tag 1, encoded as a varint.
/// </summary>
[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CharCreateAck")]
public class CharCreateAck : global::ProtoBuf.IExtensible
{
    private int _Result;
    private global::ProtoBuf.IExtension extensionObject;
    
    public CharCreateAck(){}
    
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"Result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Result
    {
        get { return _Result; }
        set { _Result = value; }
    }
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}
/// <summary>
/// Two independent repeated string fields on tags 1 and 2. Nothing in this type keeps them the same
/// length; each is encoded and decoded on its own.
/// </summary>
[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ConfigDataMD5Ntf")]
public class ConfigDataMD5Ntf : global::ProtoBuf.IExtensible
{
    
    /// <summary>
    /// Each string is written as a separate length-delimited entry under tag 1, so three names
    /// produce three tag-1 records.
    /// </summary>
    private readonly global::System.Collections.Generic.List<string> _FileList = new global::System.Collections.Generic.List<string>();
    /// <summary>
    /// Filled from tag 2 records in the order they arrive.
    /// </summary>
    private readonly global::System.Collections.Generic.List<string> _MD5List = new global::System.Collections.Generic.List<string>();
    private global::ProtoBuf.IExtension extensionObject;
    
    public ConfigDataMD5Ntf(){}
    
    [global::ProtoBuf.ProtoMember(1, Name=@"FileList", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<string> FileList
    {
        get { return _FileList; }
    }
    [global::ProtoBuf.ProtoMember(2, Name=@"MD5List", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<string> MD5List
    {
        get { return _MD5List; }
    }
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}
/// <summary>
/// Declares no fields and encodes to an empty body.
/// </summary>
[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"LoginAnnouncementReq")]
public class LoginAnnouncementReq : global::ProtoBuf.IExtensible
{
    
    private global::ProtoBuf.IExtension extensionObject;
    public LoginAnnouncementReq(){}
    
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}
/// <summary>
/// Holds only a repeated list of the nested announcement type declared inside this class.
/// </summary>
[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"LoginAnnouncementAck")]
public class LoginAnnouncementAck : global::ProtoBuf.IExtensible
{
    /// <summary>
    /// The element type here resolves to the nested class below, because it is in scope inside this
    /// class.
    /// </summary>
    private readonly global::System.Collections.Generic.List<ProLoginAnnouncementInfo> _InfoList = new global::System.Collections.Generic.List<ProLoginAnnouncementInfo>();
    private global::ProtoBuf.IExtension extensionObject;
    
    public LoginAnnouncementAck(){}
    
    [global::ProtoBuf.ProtoMember(1, Name=@"InfoList", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<ProLoginAnnouncementInfo> InfoList
    {
        get { return _InfoList; }
    }

    /// <summary>
    /// Nested inside the acknowledgement, so its CLR name includes the outer class. The explicit
    /// contract name keeps the protobuf message name to the simple name.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ProLoginAnnouncementInfo")]
    public class ProLoginAnnouncementInfo : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Stays 0 until it is set or decoded.
        /// </summary>
        private int _ID;
        private string _Title;
        private string _Content;
        private string _Tag;
        private global::ProtoBuf.IExtension extensionObject;
        
        public ProLoginAnnouncementInfo(){}
        
        /// <summary>
        /// Required, so an ID of 0 is still written to the wire.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"ID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int ID
        {
            get { return _ID; }
            set { _ID = value; }
        }
        /// <summary>
        /// Tags 2 to 4 are all required strings, and their fields start as null.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"Title", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string Title
        {
            get { return _Title; }
            set { _Title = value; }
        }
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"Content", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string Content
        {
            get { return _Content; }
            set { _Content = value; }
        }
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"Tag", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string Tag
        {
            get { return _Tag; }
            set { _Tag = value; }
        }
        /// <summary>
        /// The nested class keeps its own extension object, separate from the one held by the outer
        /// acknowledgement.
        /// </summary>
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}
/// <summary>
/// Declares no fields; the message type alone is its content.
/// </summary>
[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ServerDataInconsistentNtf")]
public class ServerDataInconsistentNtf : global::ProtoBuf.IExtensible
{
    
    private global::ProtoBuf.IExtension extensionObject;
    public ServerDataInconsistentNtf(){}
    
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}
/// <summary>
/// Has no fields; its paired acknowledgement below is likewise empty, so the exchange carries no
/// payload.
/// </summary>
[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ClientNetCheckReq")]
public class ClientNetCheckReq : global::ProtoBuf.IExtensible
{
    
    private global::ProtoBuf.IExtension extensionObject;
    public ClientNetCheckReq(){}
    
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}
/// <summary>
/// Declares no fields and encodes to an empty body.
/// </summary>
[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ClientNetCheckAck")]
public class ClientNetCheckAck : global::ProtoBuf.IExtensible
{
    
    private global::ProtoBuf.IExtension extensionObject;
    public ClientNetCheckAck(){}
    
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}
/// <summary>
/// Declares no fields; the request asks for the list by its type alone.
/// </summary>
[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MailBriefListReq")]
public class MailBriefListReq : global::ProtoBuf.IExtensible
{
    
    private global::ProtoBuf.IExtension extensionObject;
    public MailBriefListReq(){}
    
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}
/// <summary>
/// Holds one repeated field of mail entries on tag 1 and no result code.
/// </summary>
[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MailBriefListAck")]
public class MailBriefListAck : global::ProtoBuf.IExtensible
{
    /// <summary>
    /// Never null; an acknowledgement with no mail decodes to an empty list.
    /// </summary>
    private readonly global::System.Collections.Generic.List<ProMailBriefInfo> _MailList = new global::System.Collections.Generic.List<ProMailBriefInfo>();
    private global::ProtoBuf.IExtension extensionObject;
    
    public MailBriefListAck(){}
    
    [global::ProtoBuf.ProtoMember(1, Name=@"MailList", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<ProMailBriefInfo> MailList
    {
        get { return _MailList; }
    }
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}
/// <summary>
/// Holds one required unsigned 64-bit value on tag 1.
/// </summary>
[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MailDetailInfoReq")]
public class MailDetailInfoReq : global::ProtoBuf.IExtensible
{
    /// <summary>
    /// Stays 0 until it is set or decoded.
    /// </summary>
    private ulong _InstanceId;
    private global::ProtoBuf.IExtension extensionObject;
    
    public MailDetailInfoReq(){}
    
    /// <summary>
    /// For ulong, TwosComplement is a plain varint: 300 encodes as 0xAC 0x02, and values at the top
    /// of the range take ten bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"InstanceId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong InstanceId
    {
        get { return _InstanceId; }
        set { _InstanceId = value; }
    }
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}
/// <summary>
/// Pairs a required integer with a required embedded message.
/// </summary>
[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MailDetailInfoAck")]
public class MailDetailInfoAck : global::ProtoBuf.IExtensible
{
    private int _Result;
    /// <summary>
    /// Has no initializer, so it starts as null until it is assigned or decoded.
    /// </summary>
    private ProMailDetailInfo _MailInfo;
    private global::ProtoBuf.IExtension extensionObject;
    
    public MailDetailInfoAck(){}
    
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"Result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Result
    {
        get { return _Result; }
        set { _Result = value; }
    }
    /// <summary>
    /// An embedded message is written as a length-delimited record under tag 2, holding that type's
    /// own encoded fields.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"MailInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public ProMailDetailInfo MailInfo
    {
        get { return _MailInfo; }
        set { _MailInfo = value; }
    }
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}
/// <summary>
/// Has the same layout as the detail request above, a required ulong on tag 1; only the message
/// type tells the two apart.
/// </summary>
[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MailAttachmentReq")]
public class MailAttachmentReq : global::ProtoBuf.IExtensible
{
    private ulong _InstanceId;
    private global::ProtoBuf.IExtension extensionObject;
    
    public MailAttachmentReq(){}
    
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"InstanceId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong InstanceId
    {
        get { return _InstanceId; }
        set { _InstanceId = value; }
    }
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}
/// <summary>
/// Pairs a required integer on tag 1 with a repeated list of item entries on tag 2.
/// </summary>
[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MailAttachmentAck")]
public class MailAttachmentAck : global::ProtoBuf.IExtensible
{
    private int _Result;
    /// <summary>
    /// Read-only and initialized here, so decoding appends entries to this list instead of
    /// replacing it.
    /// </summary>
    private readonly global::System.Collections.Generic.List<ProDropItemInfo> _Attachment = new global::System.Collections.Generic.List<ProDropItemInfo>();
    private global::ProtoBuf.IExtension extensionObject;
    
    public MailAttachmentAck(){}
    
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"Result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Result
    {
        get { return _Result; }
        set { _Result = value; }
    }
    [global::ProtoBuf.ProtoMember(2, Name=@"Attachment", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<ProDropItemInfo> Attachment
    {
        get { return _Attachment; }
    }
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}
/// <summary>
/// Declares no fields; its arrival alone is the content.
/// </summary>
[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"NewMailReceiveNtf")]
public class NewMailReceiveNtf : global::ProtoBuf.IExtensible
{
    
    private global::ProtoBuf.IExtension extensionObject;
    public NewMailReceiveNtf(){}
    
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}
/// <summary>
/// Declares no fields and encodes to an empty body.
/// </summary>
[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MailAttachmentCollectionAllReq")]
public class MailAttachmentCollectionAllReq : global::ProtoBuf.IExtensible
{
    
    private global::ProtoBuf.IExtension extensionObject;
    public MailAttachmentCollectionAllReq(){}
    
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}
/// <summary>
/// Count on tag 1 is a separate required field that nothing here ties to Attachment.Count. The two
/// can differ, so a reader must choose which one to trust.
/// </summary>
[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MailAttachmentCollectionAllAck")]
public class MailAttachmentCollectionAllAck : global::ProtoBuf.IExtensible
{
    private int _Count;
    /// <summary>
    /// Read-only and never null. An empty attachment list writes nothing on tag 2 and decodes back
    /// as an empty list.
    /// </summary>
    private readonly global::System.Collections.Generic.List<ProDropItemInfo> _Attachment = new global::System.Collections.Generic.List<ProDropItemInfo>();
    private global::ProtoBuf.IExtension extensionObject;
    
    public MailAttachmentCollectionAllAck(){}
    
    /// <summary>
    /// Required, so a Count of 0 is still written as the tag byte 0x08 followed by 0x00.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"Count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Count
    {
        get { return _Count; }
        set { _Count = value; }
    }
    [global::ProtoBuf.ProtoMember(2, Name=@"Attachment", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<ProDropItemInfo> Attachment
    {
        get { return _Attachment; }
    }
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}
}
