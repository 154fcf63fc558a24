/*
 * Holds one row with CardLevel and Exp for protobuf-net. PrimaryKey is on tag 1 and the two values
 * are on tags 2 and 3, all required, so zeros are written.
 */
using System;
using ProtoBuf;

namespace Quaterex.ProjectM.Config
{
	[Serializable][ProtoContract(Name="ConfCardLevelInfo")]
	public class ConfCardLevelInfo : IExtensible
	{
		private int _PrimaryKey;
		[ProtoMember(1, IsRequired = true, Name="PrimaryKey", DataFormat = DataFormat.TwosComplement)]
		public int PrimaryKey
		{
			get { return _PrimaryKey; }
			set { _PrimaryKey = value; }
		}

		private int _CardLevel;
		[ProtoMember(2, IsRequired = true, Name="CardLevel", DataFormat = DataFormat.TwosComplement)]
		public int CardLevel
		{
			get { return _CardLevel; }
			set { _CardLevel = value; }
		}

		/// <summary>
		/// Exp is a signed int. A value of 1000 encodes as 0xE8 0x07 after key 0x18.
		/// </summary>
		private int _Exp;
		[ProtoMember(3, IsRequired = true, Name="Exp", DataFormat = DataFormat.TwosComplement)]
		public int Exp
		{
			get { return _Exp; }
			set { _Exp = value; }
		}

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
}
