/*
 * Carries one battle row for protobuf-net: a required id under tag 1 and an ordered list of wave
 * ids under tag 2, with unknown tags kept for round trips.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;
namespace Quaterex.ProjectM.Config
{
    /// <summary>
    /// Battle row, keyed by PrimaryKey (the battle id); waves in order.
    /// </summary>
    [Serializable, ProtoContract(Name=@"ConfBattleInfo")]
    public class ConfBattleInfo : IExtensible
    {
        private int _PrimaryKey;
        [ProtoMember(1, IsRequired = true, Name=@"PrimaryKey", DataFormat = DataFormat.TwosComplement)]
        public int PrimaryKey
        {
            get { return _PrimaryKey; }
            set { _PrimaryKey = value; }
        }
        /// <summary>
        /// Readonly with no setter, so the list is never replaced: a deserializer adds to it, and
        /// callers edit the row's own list. An empty list writes nothing under tag 2.
        /// </summary>
        private readonly List<int> _WaveIdList = new List<int>();
        [ProtoMember(2, Name=@"WaveIdList", DataFormat = DataFormat.TwosComplement)]
        public List<int> WaveIdList
        {
            get { return _WaveIdList; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
