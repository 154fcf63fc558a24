/*
 * Describes one battle wave for protobuf-net: two required ints under tags 1 and 2 and a repeated
 * int list under tag 3. The members are bare accessors with no checks, so keeping the list entries
 * unique is left to whoever builds the data.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;
namespace Quaterex.ProjectM.Config
{
    /// <summary>
    /// Wave row, keyed by PrimaryKey, equal to BattleWaveId; wave-monster ids unique.
    /// </summary>
    [Serializable, ProtoContract(Name=@"ConfBattleWaveInfo")]
    public class ConfBattleWaveInfo : IExtensible
    {
        private int _PrimaryKey;
        [ProtoMember(1, IsRequired = true, Name=@"PrimaryKey", DataFormat = DataFormat.TwosComplement)]
        public int PrimaryKey
        {
            get { return _PrimaryKey; }
            set { _PrimaryKey = value; }
        }
        private int _BattleWaveId;
        [ProtoMember(2, IsRequired = true, Name=@"BattleWaveId", DataFormat = DataFormat.TwosComplement)]
        public int BattleWaveId
        {
            get { return _BattleWaveId; }
            set { _BattleWaveId = value; }
        }
        /// <summary>
        /// Written unpacked, so each entry gets its own key byte and varint: ids 101, 102 and 103
        /// take six bytes. A reader that merges into an existing row appends after the entries
        /// already there.
        /// </summary>
        private readonly List<int> _WaveMonsterIdList = new List<int>();
        [ProtoMember(3, Name=@"WaveMonsterIdList", DataFormat = DataFormat.TwosComplement)]
        public List<int> WaveMonsterIdList
        {
            get { return _WaveMonsterIdList; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
