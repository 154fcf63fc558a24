/*
 * Holds one evolution cost row as a protobuf-net message on wire tags 1 to 7: PrimaryKey and ID,
 * two lists of nested entries, and SelfCardNum, GameMoney and ZhenQi, with every non-list field
 * marked IsRequired. Scalars are read in through their setters, list entries are appended to the
 * lists the getters return, and unknown tags are kept in the extension object, so a row that is
 * written back out keeps them.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace Quaterex.ProjectM.Config
{
	[Serializable][ProtoContract(Name="ConfCardEvolutionCost")]
	public class ConfCardEvolutionCost : IExtensible
	{
		private int _PrimaryKey;
		[ProtoMember(1, IsRequired = true, Name="PrimaryKey", DataFormat = DataFormat.TwosComplement)]
		public int PrimaryKey
		{
			get { return _PrimaryKey; }
			set { _PrimaryKey = value; }
		}

		private int _ID;
		[ProtoMember(2, IsRequired = true, Name="ID", DataFormat = DataFormat.TwosComplement)]
		public int ID
		{
			get { return _ID; }
			set { _ID = value; }
		}

		/// <summary>
		/// Readonly and getter-only, so ItemList is never null. An empty list writes nothing under
		/// tag 3, while the required scalars are written even when they are zero.
		/// </summary>
		private readonly List<CardEvolutionCostItemList> _ItemList = new List<CardEvolutionCostItemList>();
		[ProtoMember(3, Name="ItemList", DataFormat = DataFormat.Default)]
		public List<CardEvolutionCostItemList> ItemList
		{
			get { return _ItemList; }
		}

		private readonly List<CardEvolutionCostCardList> _CardList = new List<CardEvolutionCostCardList>();
		[ProtoMember(4, Name="CardList", DataFormat = DataFormat.Default)]
		public List<CardEvolutionCostCardList> CardList
		{
			get { return _CardList; }
		}

		private uint _SelfCardNum;
		[ProtoMember(5, IsRequired = true, Name="SelfCardNum", DataFormat = DataFormat.TwosComplement)]
		public uint SelfCardNum
		{
			get { return _SelfCardNum; }
			set { _SelfCardNum = value; }
		}

		private int _GameMoney;
		[ProtoMember(6, IsRequired = true, Name="GameMoney", DataFormat = DataFormat.TwosComplement)]
		public int GameMoney
		{
			get { return _GameMoney; }
			set { _GameMoney = value; }
		}

		private int _ZhenQi;
		[ProtoMember(7, IsRequired = true, Name="ZhenQi", DataFormat = DataFormat.TwosComplement)]
		public int ZhenQi
		{
			get { return _ZhenQi; }
			set { _ZhenQi = value; }
		}

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
}
