/*
 * Describes one PvE instance for protobuf-net under field numbers 1 to 23. It holds identity and
 * sort order, text, unlock requirements, guild settings, bonus values, four lists of nested bonus
 * records and three picture strings. Scalars and strings are required and always written, while
 * the five lists are optional and write only their entries. The nested bonus lists hold contract
 * types of their own, and each entry is encoded as a length-prefixed sub-message. Any field number
 * not listed here is kept in the extension object.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace Quaterex.ProjectM.Config
{
	[global::System.Serializable]
	[global::ProtoBuf.ProtoContract(Name = @"ConfPveInstanceInfo")]
	public class ConfPveInstanceInfo : global::ProtoBuf.IExtensible
	{
		public ConfPveInstanceInfo() {}
        private int _PrimaryKey;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"PrimaryKey", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int PrimaryKey
		{
			get { return _PrimaryKey; }
			set { _PrimaryKey = value; }
		}

		private int _InstanceId;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"InstanceId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int InstanceId
		{
			get { return _InstanceId; }
			set { _InstanceId = value; }
		}

		private uint _SortId;
		/// <summary>
		/// Unsigned sort value written as a varint; 1 takes one byte and 500 takes two.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"SortId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint SortId
		{
			get { return _SortId; }
			set { _SortId = value; }
		}

		private string _Name;
		[global::ProtoBuf.ProtoMember(4, IsRequired = true, Name = @"Name", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string Name
		{
			get { return _Name; }
			set { _Name= value; }
		}

		private string _Describe;
		[global::ProtoBuf.ProtoMember(5, IsRequired = true, Name = @"Describe", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string Describe
		{
			get { return _Describe; }
			set { _Describe= value; }
		}

		private readonly List<int> _InstanceDifficultList = new List<int>();
		/// <summary>
		/// Repeated ints under field 6 with no IsRequired. The list is readonly and created here,
		/// so protobuf-net fills this instance, and reading into an object that already has entries
		/// appends after them.
		/// </summary>
		[global::ProtoBuf.ProtoMember(6, Name=@"InstanceDifficultList", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public List<int> InstanceDifficultList
		{
			get { return _InstanceDifficultList; }
		}
		private string _UnlockDescribe;
		[global::ProtoBuf.ProtoMember(7, IsRequired = true, Name = @"UnlockDescribe", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string UnlockDescribe
		{
			get { return _UnlockDescribe; }
			set { _UnlockDescribe= value; }
		}

		private uint _UnlockLevel;
		/// <summary>
		/// UnlockLevel and UnlockInstanceId are unsigned while the guild-token count below is
		/// signed, so only the token count can carry a negative value from data.
		/// </summary>
		[global::ProtoBuf.ProtoMember(8, IsRequired = true, Name=@"UnlockLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint UnlockLevel
		{
			get { return _UnlockLevel; }
			set { _UnlockLevel = value; }
		}

		private uint _UnlockInstanceId;
		[global::ProtoBuf.ProtoMember(9, IsRequired = true, Name=@"UnlockInstanceId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint UnlockInstanceId
		{
			get { return _UnlockInstanceId; }
			set { _UnlockInstanceId = value; }
		}

		private int _IsInGuildInstance;
		/// <summary>
		/// Kept as an int, not a bool; any integer read is stored as is, and the class gives no
		/// meaning to particular values.
		/// </summary>
		[global::ProtoBuf.ProtoMember(10, IsRequired = true, Name=@"IsInGuildInstance", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int IsInGuildInstance
		{
			get { return _IsInGuildInstance; }
			set { _IsInGuildInstance = value; }
		}

		private int _UnlockInstanceNeedGIToken;
		[global::ProtoBuf.ProtoMember(11, IsRequired = true, Name=@"UnlockInstanceNeedGIToken", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int UnlockInstanceNeedGIToken
		{
			get { return _UnlockInstanceNeedGIToken; }
			set { _UnlockInstanceNeedGIToken = value; }
		}

		private uint _UnlockInstanceGuildLevel;
		[global::ProtoBuf.ProtoMember(12, IsRequired = true, Name=@"UnlockInstanceGuildLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint UnlockInstanceGuildLevel
		{
			get { return _UnlockInstanceGuildLevel; }
			set { _UnlockInstanceGuildLevel = value; }
		}

		private int _GuildInstanceLevelListId;
		[global::ProtoBuf.ProtoMember(13, IsRequired = true, Name=@"GuildInstanceLevelListId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int GuildInstanceLevelListId
		{
			get { return _GuildInstanceLevelListId; }
			set { _GuildInstanceLevelListId = value; }
		}

		private int _LevelFirstPassBonus;
		/// <summary>
		/// The bonus fields 14 to 16 are single ints that the class stores without resolving them
		/// to anything else.
		/// </summary>
		[global::ProtoBuf.ProtoMember(14, IsRequired = true, Name=@"LevelFirstPassBonus", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int LevelFirstPassBonus
		{
			get { return _LevelFirstPassBonus; }
			set { _LevelFirstPassBonus = value; }
		}

		private int _LevelPassBonus;
		[global::ProtoBuf.ProtoMember(15, IsRequired = true, Name=@"LevelPassBonus", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int LevelPassBonus
		{
			get { return _LevelPassBonus; }
			set { _LevelPassBonus = value; }
		}

		private int _HighDamageBonus;
		[global::ProtoBuf.ProtoMember(16, IsRequired = true, Name=@"HighDamageBonus", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int HighDamageBonus
		{
			get { return _HighDamageBonus; }
			set { _HighDamageBonus = value; }
		}

		private readonly List<PveInstanceInfoQuickyPassBonus> _QuickyPassBonus = new List<PveInstanceInfoQuickyPassBonus>();
		/// <summary>
		/// The element type is another contract, so DataFormat.Default writes each entry as its own
		/// length-prefixed message under field 17. A list of three items yields three field-17
		/// entries.
		/// </summary>
		[global::ProtoBuf.ProtoMember(17, Name = @"QuickyPassBonus", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<PveInstanceInfoQuickyPassBonus> QuickyPassBonus
		{
			get { return _QuickyPassBonus; }
		}
				
		private readonly List<PveInstanceInfoDamageRankListBonusOne> _DamageRankListBonusOne = new List<PveInstanceInfoDamageRankListBonusOne>();
		/// <summary>
		/// Fields 18 to 20 repeat the same pattern with three separate element types. Each list
		/// keeps its own field number, so the entries of one never mix into another when read.
		/// </summary>
		[global::ProtoBuf.ProtoMember(18, Name = @"DamageRankListBonusOne", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<PveInstanceInfoDamageRankListBonusOne> DamageRankListBonusOne
		{
			get { return _DamageRankListBonusOne; }
		}
				
		private readonly List<PveInstanceInfoDamageRankListBonusTwo> _DamageRankListBonusTwo = new List<PveInstanceInfoDamageRankListBonusTwo>();
		[global::ProtoBuf.ProtoMember(19, Name = @"DamageRankListBonusTwo", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<PveInstanceInfoDamageRankListBonusTwo> DamageRankListBonusTwo
		{
			get { return _DamageRankListBonusTwo; }
		}
				
		private readonly List<PveInstanceInfoDamageRankListBonusThree> _DamageRankListBonusThree = new List<PveInstanceInfoDamageRankListBonusThree>();
		[global::ProtoBuf.ProtoMember(20, Name = @"DamageRankListBonusThree", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<PveInstanceInfoDamageRankListBonusThree> DamageRankListBonusThree
		{
			get { return _DamageRankListBonusThree; }
		}
		private string _Picture;
		/// <summary>
		/// Required like the other strings, so each of the three picture fields under 21 to 23 is
		/// written on every serialization.
		/// </summary>
		[global::ProtoBuf.ProtoMember(21, IsRequired = true, Name = @"Picture", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string Picture
		{
			get { return _Picture; }
			set { _Picture= value; }
		}

		private string _LockPicture;
		[global::ProtoBuf.ProtoMember(22, IsRequired = true, Name = @"LockPicture", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string LockPicture
		{
			get { return _LockPicture; }
			set { _LockPicture= value; }
		}

		private string _LevelsUIBackGround;
		[global::ProtoBuf.ProtoMember(23, IsRequired = true, Name = @"LevelsUIBackGround", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string LevelsUIBackGround
		{
			get { return _LevelsUIBackGround; }
			set { _LevelsUIBackGround= value; }
		}
        /// <summary>
        /// Null until needed; the helper creates it on the first request with createIfMissing true
        /// and returns the stored one after that.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
