/*
 * Holds the experience tied to one guild level, as a protobuf-net contract of two required ints
 * under tags 1 and 2.
 */
using System;
using ProtoBuf;
namespace Quaterex.ProjectM.Config
{
    /// <summary>
    /// Guild level row, keyed by PrimaryKey (the level).
    /// </summary>
    [Serializable, ProtoContract(Name=@"ConfGuildLevelInfo")]
    public class ConfGuildLevelInfo : IExtensible
    {
        private int _PrimaryKey;
        [ProtoMember(1, IsRequired = true, Name=@"PrimaryKey", DataFormat = DataFormat.TwosComplement)]
        public int PrimaryKey
        {
            get { return _PrimaryKey; }
            set { _PrimaryKey = value; }
        }
        /// <summary>
        /// A 32-bit int, so one level can ask for at most 2,147,483,647 experience. A value of 0 is
        /// still written under tag 2.
        /// </summary>
        private int _LevelUpExp;
        [ProtoMember(2, IsRequired = true, Name=@"LevelUpExp", DataFormat = DataFormat.TwosComplement)]
        public int LevelUpExp
        {
            get { return _LevelUpExp; }
            set { _LevelUpExp = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
