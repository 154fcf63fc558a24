/*
 * Holds one link row for protobuf-net on tags 1 to 6: PrimaryKey, ID, the Name and Desc strings, a
 * repeated list of related card ids, and BuffId. The scalars and strings are required, while
 * RelatedCardList is written only when it has entries.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace Quaterex.ProjectM.Config
{
	[Serializable][ProtoContract(Name="ConfCardLinkInfo")]
	public class ConfCardLinkInfo : IExtensible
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

		private string _Name;
		[ProtoMember(3, IsRequired = true, Name="Name", DataFormat = DataFormat.Default)]
		public string Name
		{
			get { return _Name; }
			set { _Name = value; }
		}

		private string _Desc;
		[ProtoMember(4, IsRequired = true, Name="Desc", DataFormat = DataFormat.Default)]
		public string Desc
		{
			get { return _Desc; }
			set { _Desc = value; }
		}

		/// <summary>
		/// On deserialization, ids are appended to this list rather than replacing it. Reading into
		/// an instance that already has ids leaves the old ids in front of the new ones.
		/// </summary>
		private readonly List<int> _RelatedCardList = new List<int>();
		[ProtoMember(5, Name="RelatedCardList", DataFormat = DataFormat.TwosComplement)]
		public List<int> RelatedCardList
		{
			get { return _RelatedCardList; }
		}

		/// <summary>
		/// BuffId is required, so a zero BuffId is still written under tag 6 as 0x30 0x00.
		/// </summary>
		private int _BuffId;
		[ProtoMember(6, IsRequired = true, Name="BuffId", DataFormat = DataFormat.TwosComplement)]
		public int BuffId
		{
			get { return _BuffId; }
			set { _BuffId = value; }
		}

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
}
