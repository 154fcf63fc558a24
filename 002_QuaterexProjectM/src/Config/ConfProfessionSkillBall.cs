/*
 * Maps a profession type to a path string in a three-field protobuf-net record. The key and type
 * are varint integers and the path is a length-prefixed string. The class only stores the path and
 * does nothing else with it.
 */
using ProtoBuf;

namespace Quaterex.ProjectM.Config
{
	[global::System.Serializable]
	[global::ProtoBuf.ProtoContract(Name = @"ConfProfessionSkillBall")]
	public class ConfProfessionSkillBall : global::ProtoBuf.IExtensible
	{
		public ConfProfessionSkillBall() {}
        private int _PrimaryKey;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"PrimaryKey", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int PrimaryKey
		{
			get { return _PrimaryKey; }
			set { _PrimaryKey = value; }
		}

		private int _ProfessionType;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"ProfessionType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int ProfessionType
		{
			get { return _ProfessionType; }
			set { _ProfessionType = value; }
		}

		private string _SkillBallPath;
		/// <summary>
		/// Required, so the field is written on every serialization even when the path is empty.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"SkillBallPath", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string SkillBallPath
		{
			get { return _SkillBallPath; }
			set { _SkillBallPath= value; }
		}
        /// <summary>
        /// Lazily created store for unknown fields, kept across a read and a write.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
