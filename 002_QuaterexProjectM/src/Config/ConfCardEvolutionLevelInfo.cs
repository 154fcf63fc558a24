/*
 * Holds one evolution level row as a protobuf-net message of eight scalars on tags 1 to 8, all
 * marked IsRequired, so a serialized row writes each value, zeros included. Unknown tags met while
 * reading go to the extension object and are written back out with the row.
 */
using System;
using ProtoBuf;

namespace Quaterex.ProjectM.Config
{
	[Serializable][ProtoContract(Name="ConfCardEvolutionLevelInfo")]
	public class ConfCardEvolutionLevelInfo : IExtensible
	{
		private int _PrimaryKey;
		[ProtoMember(1, IsRequired = true, Name="PrimaryKey", DataFormat = DataFormat.TwosComplement)]
		public int PrimaryKey
		{
			get { return _PrimaryKey; }
			set { _PrimaryKey = value; }
		}

		private int _EvolutionLevel;
		[ProtoMember(2, IsRequired = true, Name="EvolutionLevel", DataFormat = DataFormat.TwosComplement)]
		public int EvolutionLevel
		{
			get { return _EvolutionLevel; }
			set { _EvolutionLevel = value; }
		}

		private int _HPMaxRatio;
		/// <summary>
		/// The ratio fields are signed ints in plain varint form, not ZigZag: 100 takes one byte
		/// after the key, while -1 takes ten.
		/// </summary>
		[ProtoMember(3, IsRequired = true, Name="HPMaxRatio", DataFormat = DataFormat.TwosComplement)]
		public int HPMaxRatio
		{
			get { return _HPMaxRatio; }
			set { _HPMaxRatio = value; }
		}

		private int _AttackRatio;
		[ProtoMember(4, IsRequired = true, Name="AttackRatio", DataFormat = DataFormat.TwosComplement)]
		public int AttackRatio
		{
			get { return _AttackRatio; }
			set { _AttackRatio = value; }
		}

		private int _DefendRatio;
		[ProtoMember(5, IsRequired = true, Name="DefendRatio", DataFormat = DataFormat.TwosComplement)]
		public int DefendRatio
		{
			get { return _DefendRatio; }
			set { _DefendRatio = value; }
		}

		private uint _NeedCardLevel;
		/// <summary>
		/// NeedCardLevel and NeedCardFlyLevel are uint, so they cannot go negative. TwosComplement
		/// on a uint writes an ordinary unsigned varint; for example, 300 becomes 0xAC 0x02.
		/// </summary>
		[ProtoMember(6, IsRequired = true, Name="NeedCardLevel", DataFormat = DataFormat.TwosComplement)]
		public uint NeedCardLevel
		{
			get { return _NeedCardLevel; }
			set { _NeedCardLevel = value; }
		}

		private uint _NeedCardFlyLevel;
		[ProtoMember(7, IsRequired = true, Name="NeedCardFlyLevel", DataFormat = DataFormat.TwosComplement)]
		public uint NeedCardFlyLevel
		{
			get { return _NeedCardFlyLevel; }
			set { _NeedCardFlyLevel = value; }
		}

		private int _AccompanyTransferRate;
		[ProtoMember(8, IsRequired = true, Name="AccompanyTransferRate", DataFormat = DataFormat.TwosComplement)]
		public int AccompanyTransferRate
		{
			get { return _AccompanyTransferRate; }
			set { _AccompanyTransferRate = value; }
		}

		private IExtension extensionObject;
		/// <summary>
		/// protobuf-net calls this to reach the unknown-field store, which is allocated only when
		/// createIfMissing is true.
		/// </summary>
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
}
