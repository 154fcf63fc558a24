/*
 * Holds one row of XueWei data for protobuf-net on tags 1 to 15: ids paired with name strings for
 * XueWei, JinMai and the catalog, two PropertiesId enum entries each with an int value, two int
 * flags, CatalogSkillId and NeedEvolutionLevel. Every field is IsRequired, so zero values are
 * written too. Unknown tags are kept in the extension object.
 */
using System;
using ProtoBuf;

namespace Quaterex.ProjectM.Config
{
	[Serializable][ProtoContract(Name="ConfCardJinMaiChongXueInfo")]
	public class ConfCardJinMaiChongXueInfo : IExtensible
	{
		private int _PrimaryKey;
		[ProtoMember(1, IsRequired = true, Name="PrimaryKey", DataFormat = DataFormat.TwosComplement)]
		public int PrimaryKey
		{
			get { return _PrimaryKey; }
			set { _PrimaryKey = value; }
		}

		private int _XueWeiId;
		[ProtoMember(2, IsRequired = true, Name="XueWeiId", DataFormat = DataFormat.TwosComplement)]
		public int XueWeiId
		{
			get { return _XueWeiId; }
			set { _XueWeiId = value; }
		}

		/// <summary>
		/// XueWeiName, JinMaiName and CatalogName are length-prefixed UTF-8 strings. On a fresh
		/// instance they stay null until assigned or read.
		/// </summary>
		private string _XueWeiName;
		[ProtoMember(3, IsRequired = true, Name="XueWeiName", DataFormat = DataFormat.Default)]
		public string XueWeiName
		{
			get { return _XueWeiName; }
			set { _XueWeiName = value; }
		}

		private int _JinMaiId;
		[ProtoMember(4, IsRequired = true, Name="JinMaiId", DataFormat = DataFormat.TwosComplement)]
		public int JinMaiId
		{
			get { return _JinMaiId; }
			set { _JinMaiId = value; }
		}

		private string _JinMaiName;
		[ProtoMember(5, IsRequired = true, Name="JinMaiName", DataFormat = DataFormat.Default)]
		public string JinMaiName
		{
			get { return _JinMaiName; }
			set { _JinMaiName = value; }
		}

		private int _CatalogId;
		[ProtoMember(6, IsRequired = true, Name="CatalogId", DataFormat = DataFormat.TwosComplement)]
		public int CatalogId
		{
			get { return _CatalogId; }
			set { _CatalogId = value; }
		}

		private string _CatalogName;
		[ProtoMember(7, IsRequired = true, Name="CatalogName", DataFormat = DataFormat.Default)]
		public string CatalogName
		{
			get { return _CatalogName; }
			set { _CatalogName = value; }
		}

		/// <summary>
		/// XueWeiPropertiesId and JinMaiPropertiesId are enums of type PropertiesId. Each sits just
		/// before an int value on the next tag, 8 before 9 and 10 before 11.
		/// </summary>
		private PropertiesId _XueWeiPropertiesId;
		[ProtoMember(8, IsRequired = true, Name="XueWeiPropertiesId", DataFormat = DataFormat.TwosComplement)]
		public PropertiesId XueWeiPropertiesId
		{
			get { return _XueWeiPropertiesId; }
			set { _XueWeiPropertiesId = value; }
		}

		private int _XueWeiPropertiesValue;
		[ProtoMember(9, IsRequired = true, Name="XueWeiPropertiesValue", DataFormat = DataFormat.TwosComplement)]
		public int XueWeiPropertiesValue
		{
			get { return _XueWeiPropertiesValue; }
			set { _XueWeiPropertiesValue = value; }
		}

		private PropertiesId _JinMaiPropertiesId;
		[ProtoMember(10, IsRequired = true, Name="JinMaiPropertiesId", DataFormat = DataFormat.TwosComplement)]
		public PropertiesId JinMaiPropertiesId
		{
			get { return _JinMaiPropertiesId; }
			set { _JinMaiPropertiesId = value; }
		}

		private int _JinMaiPropertiesValue;
		[ProtoMember(11, IsRequired = true, Name="JinMaiPropertiesValue", DataFormat = DataFormat.TwosComplement)]
		public int JinMaiPropertiesValue
		{
			get { return _JinMaiPropertiesValue; }
			set { _JinMaiPropertiesValue = value; }
		}

		/// <summary>
		/// IsLastInJinMai is an int, not a bool, so any integer the table holds is carried as-is. A
		/// value of 1 is written as 0x60 0x01 under tag 12.
		/// </summary>
		private int _IsLastInJinMai;
		[ProtoMember(12, IsRequired = true, Name="IsLastInJinMai", DataFormat = DataFormat.TwosComplement)]
		public int IsLastInJinMai
		{
			get { return _IsLastInJinMai; }
			set { _IsLastInJinMai = value; }
		}

		private int _CatalogSkillId;
		[ProtoMember(13, IsRequired = true, Name="CatalogSkillId", DataFormat = DataFormat.TwosComplement)]
		public int CatalogSkillId
		{
			get { return _CatalogSkillId; }
			set { _CatalogSkillId = value; }
		}

		/// <summary>
		/// IsLastInCatalog follows the same int pattern on tag 14, with key 0x70, and sits next to
		/// CatalogSkillId on tag 13.
		/// </summary>
		private int _IsLastInCatalog;
		[ProtoMember(14, IsRequired = true, Name="IsLastInCatalog", DataFormat = DataFormat.TwosComplement)]
		public int IsLastInCatalog
		{
			get { return _IsLastInCatalog; }
			set { _IsLastInCatalog = value; }
		}

		/// <summary>
		/// Tag 15 is the highest field number whose key still fits in one byte, 0x78. A field added
		/// at tag 16 would need a two-byte key.
		/// </summary>
		private int _NeedEvolutionLevel;
		[ProtoMember(15, IsRequired = true, Name="NeedEvolutionLevel", DataFormat = DataFormat.TwosComplement)]
		public int NeedEvolutionLevel
		{
			get { return _NeedEvolutionLevel; }
			set { _NeedEvolutionLevel = value; }
		}

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
}
