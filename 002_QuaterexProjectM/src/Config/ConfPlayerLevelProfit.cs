/*
 * Describes one level-reward row for protobuf-net with a key, an index, a level threshold and a
 * gold amount under field numbers 1 to 4. Every member is required, so a zero index or zero gold
 * is still present in the written data rather than left out.
 */
using ProtoBuf;

namespace Quaterex.ProjectM.Config
{
	[global::System.Serializable]
	[global::ProtoBuf.ProtoContract(Name = @"ConfPlayerLevelProfit")]
	public class ConfPlayerLevelProfit : global::ProtoBuf.IExtensible
	{
		public ConfPlayerLevelProfit() {}
        private int _PrimaryKey;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"PrimaryKey", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int PrimaryKey
		{
			get { return _PrimaryKey; }
			set { _PrimaryKey = value; }
		}

		private int _Index;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"Index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int Index
		{
			get { return _Index; }
			set { _Index = value; }
		}

		private int _NeedLevel;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"NeedLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int NeedLevel
		{
			get { return _NeedLevel; }
			set { _NeedLevel = value; }
		}

		private uint _GoldMoneyNum;
		/// <summary>
		/// Unsigned, so the amount cannot be negative; 200 encodes as two varint bytes.
		/// </summary>
		[global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"GoldMoneyNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint GoldMoneyNum
		{
			get { return _GoldMoneyNum; }
			set { _GoldMoneyNum = value; }
		}
        /// <summary>
        /// Created on demand by the helper below when unknown fields must be kept.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
