#pragma warning disable 1591, 0612
#region Designer generated code

using scg = global::System.Collections.Generic;
namespace Quaterex.ProjectM.Protocol {
  
  #region Messages
  /// <summary>
  /// Carries one required int. With tag 1 and varint encoding, UserGuideId = 5 serializes to the
  /// two bytes 08 05: the key (1&lt;&lt;3 | 0), then the value.
  /// </summary>
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContractAttribute(Name=@"UserGuideReq")]
  public class UserGuideReq : global::ProtoBuf.IExtensible {
    private int _UserGuideId;
    /// <summary>
    /// Holds fields read from the wire whose tag numbers this class does not declare. It stays null
    /// until protobuf-net asks for it with createIfMissing set, so a message with no unknown fields
    /// carries no extra buffer.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    
    /// <summary>
    /// IsRequired = true makes protobuf-net write this field even when it is 0. TwosComplement
    /// means a plain varint rather than zigzag, so a negative value such as -1 costs ten bytes,
    /// while 0 to 127 cost one.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"UserGuideId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int UserGuideId {
      get { return _UserGuideId; }
      set { _UserGuideId = value; }
    }
    #region IExtensible
    /// <summary>
    /// Explicit interface implementation, so it is reachable only through an IExtensible reference.
    /// It passes the backing field by ref to Extensible.GetExtensionObject, which fills the field
    /// in lazily and returns null when nothing is stored and createIfMissing is false.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { 
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    #endregion
  }
  
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContractAttribute(Name=@"UserGuideAck")]
  public class UserGuideAck : global::ProtoBuf.IExtensible {
    /// <summary>
    /// Has no initializer, so a fresh instance holds Result 0 until a value is set or read. Because
    /// the member is required, that 0 is still written.
    /// </summary>
    private int _Result;
    private global::ProtoBuf.IExtension extensionObject;
    
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"Result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Result {
      get { return _Result; }
      set { _Result = value; }
    }
    #region IExtensible
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { 
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    #endregion
  }
  
  /// <summary>
  /// All four members are required and none is optional, so the bool and both ints are written even
  /// at their defaults: false, 0 and 0.
  /// </summary>
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContractAttribute(Name=@"GoldMoneyGetConsumeNtf")]
  public class GoldMoneyGetConsumeNtf : global::ProtoBuf.IExtensible {
    private bool _IsGetMoney;
    /// <summary>
    /// Has no initializer, so it starts as null rather than empty. Strings are written
    /// length-prefixed, so "ab" under tag 2 becomes 12 02 61 62.
    /// </summary>
    private string _Reason;
    private int _Num;
    private int _Left;
    private global::ProtoBuf.IExtension extensionObject;
    
    /// <summary>
    /// A bool with DataFormat.Default is sent as a one-byte varint, 0 or 1, after the key byte 08.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"IsGetMoney", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool IsGetMoney {
      get { return _IsGetMoney; }
      set { _IsGetMoney = value; }
    }
    
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"Reason", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string Reason {
      get { return _Reason; }
      set { _Reason = value; }
    }
    
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, Name=@"Num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Num {
      get { return _Num; }
      set { _Num = value; }
    }
    
    /// <summary>
    /// Tag 4 gives Left the key byte 0x20 (4&lt;&lt;3 | 0); Num before it uses 0x18.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = true, Name=@"Left", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Left {
      get { return _Left; }
      set { _Left = value; }
    }
    #region IExtensible
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { 
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    #endregion
  }
  
  /// <summary>
  /// Type and Content are marked required, while DestUserId is optional and may be absent from the
  /// encoded bytes.
  /// </summary>
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContractAttribute(Name=@"UserChatReq")]
  public class UserChatReq : global::ProtoBuf.IExtensible {
    private int _Type;
    /// <summary>
    /// Initialized to string.Empty to match the DefaultValue("") on the property. protobuf-net
    /// omits an optional member whose value equals its declared default, and a reader that finds no
    /// tag 2 keeps this empty string, so both sides agree without the field on the wire.
    /// </summary>
    private string _DestUserId = string.Empty;
    private string _Content;
    private global::ProtoBuf.IExtension extensionObject;
    
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"Type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Type {
      get { return _Type; }
      set { _Type = value; }
    }
    
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"DestUserId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string DestUserId {
      get { return _DestUserId; }
      set { _DestUserId = value; }
    }
    
    /// <summary>
    /// Content is declared after an optional member but still uses tag 3; tag numbers, not position
    /// in the class, decide where each value sits in the stream.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, Name=@"Content", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string Content {
      get { return _Content; }
      set { _Content = value; }
    }
    #region IExtensible
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { 
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    #endregion
  }
  
  /// <summary>
  /// Same shape as UserGuideAck: one required varint Result under tag 1, so a value of 0 is sent as
  /// 08 00.
  /// </summary>
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContractAttribute(Name=@"UserChatAck")]
  public class UserChatAck : global::ProtoBuf.IExtensible {
    private int _Result;
    private global::ProtoBuf.IExtension extensionObject;
    
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"Result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Result {
      get { return _Result; }
      set { _Result = value; }
    }
    #region IExtensible
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { 
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    #endregion
  }
  
  /// <summary>
  /// Tags 1 to 9 are required and tags 10 to 12 optional. A sender may leave out the optional tail,
  /// and readers then keep the field initializers below.
  /// </summary>
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContractAttribute(Name=@"UserChatInfoNtf")]
  public class UserChatInfoNtf : global::ProtoBuf.IExtensible {
    private int _Type;
    private string _FromUserId;
    private string _FromUserName;
    private int _FromUserLevel;
    private string _FromGuildId;
    private string _FromGuildName;
    private string _Content;
    /// <summary>
    /// Time is a 64-bit varint, so a value near 2^40 takes six bytes, and any negative value takes
    /// ten.
    /// </summary>
    private long _Time;
    private int _FromGuildTitleId;
    /// <summary>
    /// The default(int) initializers match the DefaultValue attributes on the properties. An
    /// instance that never sets them writes nothing for tags 10 and 12, and a reader that sees
    /// neither tag ends with 0.
    /// </summary>
    private int _PVPFightType = default(int);
    /// <summary>
    /// Null when no record was sent. Code reading FightRecord must check for null, since tag 11 may
    /// be missing.
    /// </summary>
    private ProPVPFightInfo _FightRecord = null;
    private int _FromUserFightPower = default(int);
    private global::ProtoBuf.IExtension extensionObject;
    
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"Type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Type {
      get { return _Type; }
      set { _Type = value; }
    }
    
    /// <summary>
    /// FromUserId, FromUserName, FromGuildId and FromGuildName are required strings with no
    /// initializers, so each starts as null on a new instance.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"FromUserId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string FromUserId {
      get { return _FromUserId; }
      set { _FromUserId = value; }
    }
    
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, Name=@"FromUserName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string FromUserName {
      get { return _FromUserName; }
      set { _FromUserName = value; }
    }
    
    [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = true, Name=@"FromUserLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int FromUserLevel {
      get { return _FromUserLevel; }
      set { _FromUserLevel = value; }
    }
    
    [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = true, Name=@"FromGuildId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string FromGuildId {
      get { return _FromGuildId; }
      set { _FromGuildId = value; }
    }
    
    [global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = true, Name=@"FromGuildName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string FromGuildName {
      get { return _FromGuildName; }
      set { _FromGuildName = value; }
    }
    
    [global::ProtoBuf.ProtoMemberAttribute(7, IsRequired = true, Name=@"Content", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string Content {
      get { return _Content; }
      set { _Content = value; }
    }
    
    [global::ProtoBuf.ProtoMemberAttribute(8, IsRequired = true, Name=@"Time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long Time {
      get { return _Time; }
      set { _Time = value; }
    }
    
    [global::ProtoBuf.ProtoMemberAttribute(9, IsRequired = true, Name=@"FromGuildTitleId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int FromGuildTitleId {
      get { return _FromGuildTitleId; }
      set { _FromGuildTitleId = value; }
    }
    
    [global::ProtoBuf.ProtoMemberAttribute(10, IsRequired = false, Name=@"PVPFightType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int PVPFightType {
      get { return _PVPFightType; }
      set { _PVPFightType = value; }
    }
    
    /// <summary>
    /// A nested message written as a length-delimited block under tag 11 (key 0x5A).
    /// DefaultValue(null) means an unset record produces no bytes at all.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(11, IsRequired = false, Name=@"FightRecord", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public ProPVPFightInfo FightRecord {
      get { return _FightRecord; }
      set { _FightRecord = value; }
    }
    
    [global::ProtoBuf.ProtoMemberAttribute(12, IsRequired = false, Name=@"FromUserFightPower", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int FromUserFightPower {
      get { return _FromUserFightPower; }
      set { _FromUserFightPower = value; }
    }
    #region IExtensible
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { 
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    #endregion
  }
  
  /// <summary>
  /// Declares no members, so an instance encodes to an empty payload. Any tagged fields it receives
  /// are kept in the extension object.
  /// </summary>
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContractAttribute(Name=@"GameMoneySupplementReq")]
  public class GameMoneySupplementReq : global::ProtoBuf.IExtensible {
    private global::ProtoBuf.IExtension extensionObject;
    #region IExtensible
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { 
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    #endregion
  }
  
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContractAttribute(Name=@"GameMoneySupplementAck")]
  public class GameMoneySupplementAck : global::ProtoBuf.IExtensible {
    /// <summary>
    /// Only Result is required. An ack that sets just Result encodes as the key and value of tag 1,
    /// and the receiver reads the three counts below as 0.
    /// </summary>
    private int _Result;
    private int _GameMoneyGet = default(int);
    private int _CriticalTimes = default(int);
    private int _GameMoneySupplementCount = default(int);
    private global::ProtoBuf.IExtension extensionObject;
    
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"Result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Result {
      get { return _Result; }
      set { _Result = value; }
    }
    
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"GameMoneyGet", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int GameMoneyGet {
      get { return _GameMoneyGet; }
      set { _GameMoneyGet = value; }
    }
    
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"CriticalTimes", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int CriticalTimes {
      get { return _CriticalTimes; }
      set { _CriticalTimes = value; }
    }
    
    [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"GameMoneySupplementCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int GameMoneySupplementCount {
      get { return _GameMoneySupplementCount; }
      set { _GameMoneySupplementCount = value; }
    }
    #region IExtensible
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { 
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    #endregion
  }
  
  /// <summary>
  /// Declares tags 1 and 3 with no tag 2. The gap is part of the wire layout, so renumbering
  /// CardXueWeiId to 2 would break reading of bytes produced with tag 3.
  /// </summary>
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContractAttribute(Name=@"CardJinMaiChongXueReq")]
  public class CardJinMaiChongXueReq : global::ProtoBuf.IExtensible {
    private ulong _CardInstanceId;
    private uint _CardXueWeiId;
    private global::ProtoBuf.IExtension extensionObject;
    
    /// <summary>
    /// A ulong sent as an unsigned varint; the full 64-bit range fits in at most ten bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"CardInstanceId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong CardInstanceId {
      get { return _CardInstanceId; }
      set { _CardInstanceId = value; }
    }
    
    /// <summary>
    /// The varint key for tag 3 is 0x18, so CardXueWeiId = 7 encodes as 18 07.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, Name=@"CardXueWeiId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint CardXueWeiId {
      get { return _CardXueWeiId; }
      set { _CardXueWeiId = value; }
    }
    #region IExtensible
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { 
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    #endregion
  }
  
  /// <summary>
  /// Result takes tag 1 here, so CardInstanceId sits in tag 2, not tag 1 as in
  /// CardJinMaiChongXueReq. The request and the ack therefore cannot be read as each other.
  /// </summary>
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContractAttribute(Name=@"CardJinMaiChongXueAck")]
  public class CardJinMaiChongXueAck : global::ProtoBuf.IExtensible {
    private int _Result;
    /// <summary>
    /// Optional with zero defaults. An ack carrying only Result leaves these at 0 on the receiving
    /// side, where 0 cannot be told apart from an absent field.
    /// </summary>
    private ulong _CardInstanceId = default(ulong);
    private uint _CardXueWeiId = default(uint);
    private int _PassStatus = default(int);
    private global::ProtoBuf.IExtension extensionObject;
    
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"Result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Result {
      get { return _Result; }
      set { _Result = value; }
    }
    
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"CardInstanceId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(ulong))]
    public ulong CardInstanceId {
      get { return _CardInstanceId; }
      set { _CardInstanceId = value; }
    }
    
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"CardXueWeiId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint CardXueWeiId {
      get { return _CardXueWeiId; }
      set { _CardXueWeiId = value; }
    }
    
    [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"PassStatus", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int PassStatus {
      get { return _PassStatus; }
      set { _PassStatus = value; }
    }
    #region IExtensible
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { 
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    #endregion
  }
  
  /// <summary>
  /// Eight of the nine members are required; only tag 8 is optional, with a default of false.
  /// </summary>
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContractAttribute(Name=@"ProCardInfo")]
  public class ProCardInfo : global::ProtoBuf.IExtensible {
    private ulong _InstanceId;
    private int _CardId;
    private uint _Level;
    private uint _EvolutionLevel;
    private int _Exp;
    private bool _IsLock;
    private uint _OverFlyLevel;
    private bool _IsSFExpress = default(bool);
    private uint _XueweiId;
    private global::ProtoBuf.IExtension extensionObject;
    
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"InstanceId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong InstanceId {
      get { return _InstanceId; }
      set { _InstanceId = value; }
    }
    
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"CardId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int CardId {
      get { return _CardId; }
      set { _CardId = value; }
    }
    
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, Name=@"Level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint Level {
      get { return _Level; }
      set { _Level = value; }
    }
    
    /// <summary>
    /// Level, EvolutionLevel and OverFlyLevel are uint, while CardId and Exp are int. A negative
    /// int still encodes, but as a ten-byte varint.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = true, Name=@"EvolutionLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint EvolutionLevel {
      get { return _EvolutionLevel; }
      set { _EvolutionLevel = value; }
    }
    
    [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = true, Name=@"Exp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Exp {
      get { return _Exp; }
      set { _Exp = value; }
    }
    
    [global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = true, Name=@"IsLock", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool IsLock {
      get { return _IsLock; }
      set { _IsLock = value; }
    }
    
    [global::ProtoBuf.ProtoMemberAttribute(7, IsRequired = true, Name=@"OverFlyLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint OverFlyLevel {
      get { return _OverFlyLevel; }
      set { _OverFlyLevel = value; }
    }
    
    [global::ProtoBuf.ProtoMemberAttribute(8, IsRequired = false, Name=@"IsSFExpress", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool IsSFExpress {
      get { return _IsSFExpress; }
      set { _IsSFExpress = value; }
    }
    
    /// <summary>
    /// Required and placed after the optional tag 8. Requiredness and tag order are independent, so
    /// this value is still written when it is 0.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(9, IsRequired = true, Name=@"XueweiId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint XueweiId {
      get { return _XueweiId; }
      set { _XueweiId = value; }
    }
    #region IExtensible
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { 
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    #endregion
  }
  
  /// <summary>
  /// Pairs a card id with a uint count. Both are required, so a zero count is still sent as an
  /// explicit field.
  /// </summary>
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContractAttribute(Name=@"ProCardFragmentInfo")]
  public class ProCardFragmentInfo : global::ProtoBuf.IExtensible {
    private int _CardId;
    private uint _CollectCount;
    private global::ProtoBuf.IExtension extensionObject;
    
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"CardId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int CardId {
      get { return _CardId; }
      set { _CardId = value; }
    }
    
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"CollectCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint CollectCount {
      get { return _CollectCount; }
      set { _CollectCount = value; }
    }
    #region IExtensible
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { 
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    #endregion
  }
  
  /// <summary>
  /// Same layout as ProCardFragmentInfo, with EquipId in tag 1. The bytes of one decode as the
  /// other without error; only the receiving type decides which is meant.
  /// </summary>
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContractAttribute(Name=@"ProEquipFragmentInfo")]
  public class ProEquipFragmentInfo : global::ProtoBuf.IExtensible {
    private int _EquipId;
    private uint _CollectCount;
    private global::ProtoBuf.IExtension extensionObject;
    
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"EquipId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int EquipId {
      get { return _EquipId; }
      set { _EquipId = value; }
    }
    
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"CollectCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint CollectCount {
      get { return _CollectCount; }
      set { _CollectCount = value; }
    }
    #region IExtensible
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { 
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    #endregion
  }
  
  /// <summary>
  /// Four required ints under tags 1, 2, 3 and 5.
  /// </summary>
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContractAttribute(Name=@"ProEquipReformProperty")]
  public class ProEquipReformProperty : global::ProtoBuf.IExtensible {
    private int _HP;
    private int _Attack;
    private int _DamageRecvAdd;
    private int _DamageAdd;
    private global::ProtoBuf.IExtension extensionObject;
    
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"HP", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int HP {
      get { return _HP; }
      set { _HP = value; }
    }
    
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"Attack", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Attack {
      get { return _Attack; }
      set { _Attack = value; }
    }
    
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, Name=@"DamageRecvAdd", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int DamageRecvAdd {
      get { return _DamageRecvAdd; }
      set { _DamageRecvAdd = value; }
    }
    
    /// <summary>
    /// Uses tag 5 while tag 4 is unassigned. A reader that meets a tag 4 value stores it in the
    /// extension object rather than in any property.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = true, Name=@"DamageAdd", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int DamageAdd {
      get { return _DamageAdd; }
      set { _DamageAdd = value; }
    }
    #region IExtensible
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { 
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    #endregion
  }
  
  /// <summary>
  /// ProCardInfo puts InstanceId in tag 1, but here it sits in tag 2 after EquipId. Code that
  /// copies between the two types must match by property, not by tag.
  /// </summary>
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContractAttribute(Name=@"ProEquipInfo")]
  public class ProEquipInfo : global::ProtoBuf.IExtensible {
    private int _EquipId;
    private ulong _InstanceId;
    private uint _EnhanceLevel;
    /// <summary>
    /// These optional counters start at 0 to match their DefaultValue attributes, so values left at
    /// 0 add no bytes for tags 4 and 5.
    /// </summary>
    private uint _EnhanceGameMoney = default(uint);
    private uint _ReformCount = default(uint);
    private ProEquipReformProperty _ReformInfo = null;
    private global::ProtoBuf.IExtension extensionObject;
    
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"EquipId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int EquipId {
      get { return _EquipId; }
      set { _EquipId = value; }
    }
    
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"InstanceId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong InstanceId {
      get { return _InstanceId; }
      set { _InstanceId = value; }
    }
    
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, Name=@"EnhanceLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint EnhanceLevel {
      get { return _EnhanceLevel; }
      set { _EnhanceLevel = value; }
    }
    
    [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"EnhanceGameMoney", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint EnhanceGameMoney {
      get { return _EnhanceGameMoney; }
      set { _EnhanceGameMoney = value; }
    }
    
    [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false, Name=@"ReformCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint ReformCount {
      get { return _ReformCount; }
      set { _ReformCount = value; }
    }
    
    /// <summary>
    /// Null means tag 6 is absent. Once present, all four of its members are written, because each
    /// is required.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = false, Name=@"ReformInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public ProEquipReformProperty ReformInfo {
      get { return _ReformInfo; }
      set { _ReformInfo = value; }
    }
    #region IExtensible
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { 
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    #endregion
  }
  
  /// <summary>
  /// Groups a main card with its Equip and Kongfu lists. Tags 4 to 6 carry an optional second card
  /// with its own pair of lists.
  /// </summary>
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContractAttribute(Name=@"ProCardDetailInfo")]
  public class ProCardDetailInfo : global::ProtoBuf.IExtensible {
    private ProCardInfo _Card;
    /// <summary>
    /// These lists are readonly and created once per instance. protobuf-net adds each element it
    /// reads to the existing list rather than replacing it, so deserializing into a reused instance
    /// appends to what is already there.
    /// </summary>
    private readonly scg::List<ProEquipInfo> _Equip = new scg::List<ProEquipInfo>();
    private readonly scg::List<ProKongfuInfo> _Kongfu = new scg::List<ProKongfuInfo>();
    private ProCardInfo _AccompanyCard = null;
    private readonly scg::List<ProEquipInfo> _AccompanyEquip = new scg::List<ProEquipInfo>();
    private readonly scg::List<ProKongfuInfo> _AccompanyKongfu = new scg::List<ProKongfuInfo>();
    private global::ProtoBuf.IExtension extensionObject;
    
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"Card", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public ProCardInfo Card {
      get { return _Card; }
      set { _Card = value; }
    }
    
    /// <summary>
    /// A repeated member with no setter, so callers fill it through Equip.Add. An empty list writes
    /// nothing, and each element is encoded as its own length-delimited entry with key 0x12.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(2, Name=@"Equip", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public scg::List<ProEquipInfo> Equip {
      get { return _Equip; }
    }
    
    [global::ProtoBuf.ProtoMemberAttribute(3, Name=@"Kongfu", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public scg::List<ProKongfuInfo> Kongfu {
      get { return _Kongfu; }
    }
    
    /// <summary>
    /// Null unless a second card is sent. Nothing here ties AccompanyEquip or AccompanyKongfu to
    /// it, so those lists may hold items even when this is null.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"AccompanyCard", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public ProCardInfo AccompanyCard {
      get { return _AccompanyCard; }
      set { _AccompanyCard = value; }
    }
    
    [global::ProtoBuf.ProtoMemberAttribute(5, Name=@"AccompanyEquip", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public scg::List<ProEquipInfo> AccompanyEquip {
      get { return _AccompanyEquip; }
    }
    
    [global::ProtoBuf.ProtoMemberAttribute(6, Name=@"AccompanyKongfu", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public scg::List<ProKongfuInfo> AccompanyKongfu {
      get { return _AccompanyKongfu; }
    }
    #region IExtensible
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { 
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    #endregion
  }
  
  /// <summary>
  /// Index, Card and Grid are all required. Card nests ProCardDetailInfo, so one slot can carry a
  /// whole card, its equipment and the optional second card in a single message.
  /// </summary>
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContractAttribute(Name=@"ProBattleSlotInfo")]
  public class ProBattleSlotInfo : global::ProtoBuf.IExtensible {
    private uint _Index;
    /// <summary>
    /// Has no initializer, so a new slot has Card null until one is assigned.
    /// </summary>
    private ProCardDetailInfo _Card;
    private ProVector2D _Grid;
    private global::ProtoBuf.IExtension extensionObject;
    
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"Index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint Index {
      get { return _Index; }
      set { _Index = value; }
    }
    
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"Card", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public ProCardDetailInfo Card {
      get { return _Card; }
      set { _Card = value; }
    }
    
    /// <summary>
    /// A nested ProVector2D under tag 3 with no initializer, so it stays null on a new instance
    /// until assigned.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, Name=@"Grid", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public ProVector2D Grid {
      get { return _Grid; }
      set { _Grid = value; }
    }
    #region IExtensible
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { 
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    #endregion
  }
  
  /// <summary>
  /// Describes one item by Type, Id and Num, with an optional KongfuIndex under tag 4.
  /// </summary>
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContractAttribute(Name=@"ProDropItemInfo")]
  public class ProDropItemInfo : global::ProtoBuf.IExtensible {
    private int _Type;
    private int _Id;
    /// <summary>
    /// A uint, so it cannot hold a negative count. As a varint, a count of 300 takes two bytes: AC
    /// 02.
    /// </summary>
    private uint _Num;
    private int _KongfuIndex = default(int);
    private global::ProtoBuf.IExtension extensionObject;
    
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"Type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Type {
      get { return _Type; }
      set { _Type = value; }
    }
    
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"Id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Id {
      get { return _Id; }
      set { _Id = value; }
    }
    
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, Name=@"Num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint Num {
      get { return _Num; }
      set { _Num = value; }
    }
    
    /// <summary>
    /// Defaults to 0 and is omitted when 0, so a receiver cannot tell an index of 0 from a message
    /// that sent no index.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"KongfuIndex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int KongfuIndex {
      get { return _KongfuIndex; }
      set { _KongfuIndex = value; }
    }
    #region IExtensible
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { 
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    #endregion
  }
  
  #endregion
  
}

#endregion Designer generated code
