/*
 * Holds one evolution template row for protobuf-net: PrimaryKey and ID on tags 1 and 2, and two
 * repeated int id lists, EvolutionCostIdList and XueWeiIdList, on tags 3 and 4.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace Quaterex.ProjectM.Config
{
	[Serializable][ProtoContract(Name="ConfCardEvolutionTemplate")]
	public class ConfCardEvolutionTemplate : IExtensible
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
		/// The list is not packed, so each id carries its own key: ids 5 and 7 under tag 3 encode
		/// as 0x18 0x05 0x18 0x07. An empty list writes nothing.
		/// </summary>
		private readonly List<int> _EvolutionCostIdList = new List<int>();
		[ProtoMember(3, Name="EvolutionCostIdList", DataFormat = DataFormat.TwosComplement)]
		public List<int> EvolutionCostIdList
		{
			get { return _EvolutionCostIdList; }
		}

		private readonly List<int> _XueWeiIdList = new List<int>();
		[ProtoMember(4, Name="XueWeiIdList", DataFormat = DataFormat.TwosComplement)]
		public List<int> XueWeiIdList
		{
			get { return _XueWeiIdList; }
		}

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
}
