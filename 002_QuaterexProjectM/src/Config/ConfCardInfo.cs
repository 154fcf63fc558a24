/*
 * Holds one card row as a protobuf-net message spread over tags 1 to 39: integer ids and stats,
 * strings, an enum, a bool, and six repeated lists of ids, strings and nested link entries. Every
 * non-list field is marked IsRequired, so numeric and bool fields are written even when zero or
 * false. Each list is readonly, getter-only and written only when it has entries. protobuf-net
 * sets scalars through their setters, appends list entries to the existing instances, and keeps
 * fields with unknown tags in the extension object, so those fields survive a read and a re-write.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace Quaterex.ProjectM.Config
{
	[Serializable][ProtoContract(Name="ConfCardInfo")]
	public class ConfCardInfo : IExtensible
	{
		/// <summary>
		/// PrimaryKey sits on tag 1 and CardId on tag 2. Renumbering any ProtoMember tag in this
		/// class breaks reading of data already written with the old numbers.
		/// </summary>
		private int _PrimaryKey;
		[ProtoMember(1, IsRequired = true, Name="PrimaryKey", DataFormat = DataFormat.TwosComplement)]
		public int PrimaryKey
		{
			get { return _PrimaryKey; }
			set { _PrimaryKey = value; }
		}

		private int _CardId;
		[ProtoMember(2, IsRequired = true, Name="CardId", DataFormat = DataFormat.TwosComplement)]
		public int CardId
		{
			get { return _CardId; }
			set { _CardId = value; }
		}

		/// <summary>
		/// Strings are written as UTF-8 with a length prefix: a three-character ASCII name under
		/// tag 3 becomes 0x1A 0x03 followed by three bytes. Until a string field is assigned or
		/// read, it holds null.
		/// </summary>
		private string _CharacterName;
		[ProtoMember(3, IsRequired = true, Name="CharacterName", DataFormat = DataFormat.Default)]
		public string CharacterName
		{
			get { return _CharacterName; }
			set { _CharacterName = value; }
		}

		private string _CharacterNameSpell;
		[ProtoMember(4, IsRequired = true, Name="CharacterNameSpell", DataFormat = DataFormat.Default)]
		public string CharacterNameSpell
		{
			get { return _CharacterNameSpell; }
			set { _CharacterNameSpell = value; }
		}

		private int _NameId;
		[ProtoMember(5, IsRequired = true, Name="NameId", DataFormat = DataFormat.TwosComplement)]
		public int NameId
		{
			get { return _NameId; }
			set { _NameId = value; }
		}

		private int _CharacterSex;
		[ProtoMember(6, IsRequired = true, Name="CharacterSex", DataFormat = DataFormat.TwosComplement)]
		public int CharacterSex
		{
			get { return _CharacterSex; }
			set { _CharacterSex = value; }
		}

		private string _CharacterDesc;
		[ProtoMember(7, IsRequired = true, Name="CharacterDesc", DataFormat = DataFormat.Default)]
		public string CharacterDesc
		{
			get { return _CharacterDesc; }
			set { _CharacterDesc = value; }
		}

		private int _Star;
		[ProtoMember(8, IsRequired = true, Name="Star", DataFormat = DataFormat.TwosComplement)]
		public int Star
		{
			get { return _Star; }
			set { _Star = value; }
		}

		private int _SubStar;
		[ProtoMember(9, IsRequired = true, Name="SubStar", DataFormat = DataFormat.TwosComplement)]
		public int SubStar
		{
			get { return _SubStar; }
			set { _SubStar = value; }
		}

		private int _AvatarInfoId;
		[ProtoMember(10, IsRequired = true, Name="AvatarInfoId", DataFormat = DataFormat.TwosComplement)]
		public int AvatarInfoId
		{
			get { return _AvatarInfoId; }
			set { _AvatarInfoId = value; }
		}

		private int _NormalActiveSkillId;
		[ProtoMember(11, IsRequired = true, Name="NormalActiveSkillId", DataFormat = DataFormat.TwosComplement)]
		public int NormalActiveSkillId
		{
			get { return _NormalActiveSkillId; }
			set { _NormalActiveSkillId = value; }
		}

		private int _MeleeActiveSkillId4Shooter;
		[ProtoMember(12, IsRequired = true, Name="MeleeActiveSkillId4Shooter", DataFormat = DataFormat.TwosComplement)]
		public int MeleeActiveSkillId4Shooter
		{
			get { return _MeleeActiveSkillId4Shooter; }
			set { _MeleeActiveSkillId4Shooter = value; }
		}

		/// <summary>
		/// ProfessionType is an enum carried on tag 13 as a varint.
		/// </summary>
		private ProfessionType _ProfessionType;
		[ProtoMember(13, IsRequired = true, Name="ProfessionType", DataFormat = DataFormat.TwosComplement)]
		public ProfessionType ProfessionType
		{
			get { return _ProfessionType; }
			set { _ProfessionType = value; }
		}

		/// <summary>
		/// IsFightable is a varint 0 or 1. Because it is required, false is still written, as 0x70
		/// 0x00.
		/// </summary>
		private bool _IsFightable;
		[ProtoMember(14, IsRequired = true, Name="IsFightable", DataFormat = DataFormat.Default)]
		public bool IsFightable
		{
			get { return _IsFightable; }
			set { _IsFightable = value; }
		}

		private int _InitPropertiesAttack;
		[ProtoMember(15, IsRequired = true, Name="InitPropertiesAttack", DataFormat = DataFormat.TwosComplement)]
		public int InitPropertiesAttack
		{
			get { return _InitPropertiesAttack; }
			set { _InitPropertiesAttack = value; }
		}

		/// <summary>
		/// From tag 16 on, each field key needs two bytes instead of one. Tag 16 as a varint key is
		/// 128, written 0x80 0x01, while the key for tag 15 fits in the single byte 0x78.
		/// </summary>
		private int _InitPropertiesHP;
		[ProtoMember(16, IsRequired = true, Name="InitPropertiesHP", DataFormat = DataFormat.TwosComplement)]
		public int InitPropertiesHP
		{
			get { return _InitPropertiesHP; }
			set { _InitPropertiesHP = value; }
		}

		private int _InitPropertiesDefend;
		[ProtoMember(17, IsRequired = true, Name="InitPropertiesDefend", DataFormat = DataFormat.TwosComplement)]
		public int InitPropertiesDefend
		{
			get { return _InitPropertiesDefend; }
			set { _InitPropertiesDefend = value; }
		}

		private int _PropertiesGrowsTemplateId;
		[ProtoMember(18, IsRequired = true, Name="PropertiesGrowsTemplateId", DataFormat = DataFormat.TwosComplement)]
		public int PropertiesGrowsTemplateId
		{
			get { return _PropertiesGrowsTemplateId; }
			set { _PropertiesGrowsTemplateId = value; }
		}

		private int _ActiveSkillId;
		[ProtoMember(19, IsRequired = true, Name="ActiveSkillId", DataFormat = DataFormat.TwosComplement)]
		public int ActiveSkillId
		{
			get { return _ActiveSkillId; }
			set { _ActiveSkillId = value; }
		}

		/// <summary>
		/// Any int value is accepted and stored as given. A negative value costs ten bytes as a
		/// plain varint.
		/// </summary>
		private int _ActiveSkillPvpCastChance;
		[ProtoMember(20, IsRequired = true, Name="ActiveSkillPvpCastChance", DataFormat = DataFormat.TwosComplement)]
		public int ActiveSkillPvpCastChance
		{
			get { return _ActiveSkillPvpCastChance; }
			set { _ActiveSkillPvpCastChance = value; }
		}

		/// <summary>
		/// PassiveSkillIds is a repeated uint on tag 21 and is not packed, so each id is written
		/// with its own two-byte key. The list keeps the order in which entries were read or added.
		/// </summary>
		private readonly List<uint> _PassiveSkillIds = new List<uint>();
		[ProtoMember(21, Name="PassiveSkillIds", DataFormat = DataFormat.TwosComplement)]
		public List<uint> PassiveSkillIds
		{
			get { return _PassiveSkillIds; }
		}

		/// <summary>
		/// AccompanySkillId is uint, unlike the int NormalActiveSkillId and ActiveSkillId, so it
		/// cannot hold a negative id.
		/// </summary>
		private uint _AccompanySkillId;
		[ProtoMember(22, IsRequired = true, Name="AccompanySkillId", DataFormat = DataFormat.TwosComplement)]
		public uint AccompanySkillId
		{
			get { return _AccompanySkillId; }
			set { _AccompanySkillId = value; }
		}

		private int _SellGameMoney;
		[ProtoMember(23, IsRequired = true, Name="SellGameMoney", DataFormat = DataFormat.TwosComplement)]
		public int SellGameMoney
		{
			get { return _SellGameMoney; }
			set { _SellGameMoney = value; }
		}

		private int _SellLegacyPoint;
		[ProtoMember(24, IsRequired = true, Name="SellLegacyPoint", DataFormat = DataFormat.TwosComplement)]
		public int SellLegacyPoint
		{
			get { return _SellLegacyPoint; }
			set { _SellLegacyPoint = value; }
		}

		private int _SacrificeGuardSoul;
		[ProtoMember(25, IsRequired = true, Name="SacrificeGuardSoul", DataFormat = DataFormat.TwosComplement)]
		public int SacrificeGuardSoul
		{
			get { return _SacrificeGuardSoul; }
			set { _SacrificeGuardSoul = value; }
		}

		private int _OverFlyTemplateId;
		[ProtoMember(26, IsRequired = true, Name="OverFlyTemplateId", DataFormat = DataFormat.TwosComplement)]
		public int OverFlyTemplateId
		{
			get { return _OverFlyTemplateId; }
			set { _OverFlyTemplateId = value; }
		}

		private int _EvolutionTemplateId;
		[ProtoMember(27, IsRequired = true, Name="EvolutionTemplateId", DataFormat = DataFormat.TwosComplement)]
		public int EvolutionTemplateId
		{
			get { return _EvolutionTemplateId; }
			set { _EvolutionTemplateId = value; }
		}

		private int _JinMaiXueWeiId;
		[ProtoMember(28, IsRequired = true, Name="JinMaiXueWeiId", DataFormat = DataFormat.TwosComplement)]
		public int JinMaiXueWeiId
		{
			get { return _JinMaiXueWeiId; }
			set { _JinMaiXueWeiId = value; }
		}

		/// <summary>
		/// FragmentCount is unsigned, so zero is its lowest value. Because it is required, zero is
		/// still written on tag 29.
		/// </summary>
		private uint _FragmentCount;
		[ProtoMember(29, IsRequired = true, Name="FragmentCount", DataFormat = DataFormat.TwosComplement)]
		public uint FragmentCount
		{
			get { return _FragmentCount; }
			set { _FragmentCount = value; }
		}

		private int _CardPictureId;
		[ProtoMember(30, IsRequired = true, Name="CardPictureId", DataFormat = DataFormat.TwosComplement)]
		public int CardPictureId
		{
			get { return _CardPictureId; }
			set { _CardPictureId = value; }
		}

		private string _SkillDialog;
		[ProtoMember(31, IsRequired = true, Name="SkillDialog", DataFormat = DataFormat.Default)]
		public string SkillDialog
		{
			get { return _SkillDialog; }
			set { _SkillDialog = value; }
		}

		/// <summary>
		/// MainUIDialogList is one string on tag 32, written as a single length-prefixed value,
		/// unlike the repeated TalkText.
		/// </summary>
		private string _MainUIDialogList;
		[ProtoMember(32, IsRequired = true, Name="MainUIDialogList", DataFormat = DataFormat.Default)]
		public string MainUIDialogList
		{
			get { return _MainUIDialogList; }
			set { _MainUIDialogList = value; }
		}

		/// <summary>
		/// EquipLink and KongfuLink hold nested entries. Each entry is written as its own
		/// length-delimited record under tag 33 or 34; the key for tag 33 takes two bytes, 0x8A
		/// 0x02.
		/// </summary>
		private readonly List<CardInfoEquipLink> _EquipLink = new List<CardInfoEquipLink>();
		[ProtoMember(33, Name="EquipLink", DataFormat = DataFormat.Default)]
		public List<CardInfoEquipLink> EquipLink
		{
			get { return _EquipLink; }
		}

		private readonly List<CardInfoKongfuLink> _KongfuLink = new List<CardInfoKongfuLink>();
		[ProtoMember(34, Name="KongfuLink", DataFormat = DataFormat.Default)]
		public List<CardInfoKongfuLink> KongfuLink
		{
			get { return _KongfuLink; }
		}

		/// <summary>
		/// CardLink is a plain list of int ids on tag 35. Like the other int lists it is not
		/// packed, so each entry costs its own key and varint.
		/// </summary>
		private readonly List<int> _CardLink = new List<int>();
		[ProtoMember(35, Name="CardLink", DataFormat = DataFormat.TwosComplement)]
		public List<int> CardLink
		{
			get { return _CardLink; }
		}

		private string _PainterName;
		[ProtoMember(36, IsRequired = true, Name="PainterName", DataFormat = DataFormat.Default)]
		public string PainterName
		{
			get { return _PainterName; }
			set { _PainterName = value; }
		}

		/// <summary>
		/// TalkAudio and TalkText are separate string lists on tags 37 and 39, and nothing in this
		/// class keeps their counts equal.
		/// </summary>
		private readonly List<string> _TalkAudio = new List<string>();
		[ProtoMember(37, Name="TalkAudio", DataFormat = DataFormat.Default)]
		public List<string> TalkAudio
		{
			get { return _TalkAudio; }
		}

		/// <summary>
		/// BookSort is declared between the two talk lists, and its tag 38 lies between theirs.
		/// protobuf-net writes members in tag order.
		/// </summary>
		private int _BookSort;
		[ProtoMember(38, IsRequired = true, Name="BookSort", DataFormat = DataFormat.TwosComplement)]
		public int BookSort
		{
			get { return _BookSort; }
			set { _BookSort = value; }
		}

		private readonly List<string> _TalkText = new List<string>();
		[ProtoMember(39, Name="TalkText", DataFormat = DataFormat.Default)]
		public List<string> TalkText
		{
			get { return _TalkText; }
		}

		private IExtension extensionObject;
		/// <summary>
		/// This explicit IExtensible member lets protobuf-net store and replay unknown tags. The
		/// store in extensionObject stays null until a call asks for it with createIfMissing set to
		/// true.
		/// </summary>
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
}
