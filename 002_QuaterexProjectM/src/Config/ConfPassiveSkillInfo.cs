/*
 * Carries one passive-skill configuration record that protobuf-net reads and writes through the
 * attributes on its properties. Each property is bound to a fixed field number, and those numbers,
 * not the property names, identify the values in the binary data. Scalar and string members are
 * marked required, so they are written even when they hold zero or an empty value. The id list
 * writes only the entries it contains. Fields the contract does not know are kept in the extension
 * object, so a read followed by a write carries them along.
 */
using System.Collections.Generic;
using ProtoBuf;
namespace Quaterex.ProjectM.Config
{
	[global::System.Serializable]
	[global::ProtoBuf.ProtoContract(Name = @"ConfPassiveSkillInfo")]
	public class ConfPassiveSkillInfo : global::ProtoBuf.IExtensible
	{
		public ConfPassiveSkillInfo() {}
        private int _PrimaryKey;
		/// <summary>
		/// Field number 1 with TwosComplement is a plain varint: 5 takes one byte, but -1 takes ten
		/// because no zigzag step is applied.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"PrimaryKey", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int PrimaryKey
		{
			get { return _PrimaryKey; }
			set { _PrimaryKey = value; }
		}

		private int _PassiveSkillId;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"PassiveSkillId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int PassiveSkillId
		{
			get { return _PassiveSkillId; }
			set { _PassiveSkillId = value; }
		}

		private string _SkillName;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"SkillName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string SkillName
		{
			get { return _SkillName; }
			set { _SkillName= value; }
		}

		private string _SkillDesc;
		[global::ProtoBuf.ProtoMember(4, IsRequired = true, Name = @"SkillDesc", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string SkillDesc
		{
			get { return _SkillDesc; }
			set { _SkillDesc= value; }
		}

		/// <summary>
		/// The list is created here and has no setter, so deserialization adds entries to this same
		/// instance. Reading into an object that already has entries appends after them instead of
		/// replacing them. An empty list writes nothing for field 5.
		/// </summary>
		private readonly List<int> _BufIdList = new List<int>();
		[global::ProtoBuf.ProtoMember(5, Name=@"BufIdList", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public List<int> BufIdList
		{
			get { return _BufIdList; }
		}

		private string _SkillLockIcon;
		/// <summary>
		/// Field numbers go from 5 to 7, so data tagged 6 maps to no member here and lands in the
		/// extension object when read.
		/// </summary>
		[global::ProtoBuf.ProtoMember(7, IsRequired = true, Name = @"SkillLockIcon", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string SkillLockIcon
		{
			get { return _SkillLockIcon; }
			set { _SkillLockIcon= value; }
		}

		private string _SkillUnlockIcon;
		[global::ProtoBuf.ProtoMember(8, IsRequired = true, Name = @"SkillUnlockIcon", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string SkillUnlockIcon
		{
			get { return _SkillUnlockIcon; }
			set { _SkillUnlockIcon= value; }
		}

		private int _FightPowerMulti;
		[global::ProtoBuf.ProtoMember(9, IsRequired = true, Name=@"FightPowerMulti", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int FightPowerMulti
		{
			get { return _FightPowerMulti; }
			set { _FightPowerMulti = value; }
		}

        /// <summary>
        /// Starts null; the static helper creates and stores the extension only when asked with
        /// createIfMissing true, so records without unknown fields carry none.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
