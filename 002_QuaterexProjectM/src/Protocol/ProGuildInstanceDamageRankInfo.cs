/*
 * One line of a guild dungeon damage ranking: a position, a player name and the damage done, all
 * required protobuf fields.
 */
using ProtoBuf;
using System;

namespace Quaterex.ProjectM.Protocol
{
    [Serializable, ProtoContract(Name="ProGuildInstanceDamageRankInfo")]
    public class ProGuildInstanceDamageRankInfo : IExtensible
    {
        /// <summary>
        /// Rank is carried as given; the message does not check that ranks are unique or in order.
        /// </summary>
        private int _Rank;
        [ProtoMember(1, IsRequired=true, Name="Rank", DataFormat=DataFormat.TwosComplement)]
        public int Rank
        {
            get { return _Rank; }
            set { _Rank = value; }
        }
        private string _PlayerName;
        [ProtoMember(2, IsRequired=true, Name="PlayerName", DataFormat=DataFormat.Default)]
        public string PlayerName
        {
            get { return _PlayerName; }
            set { _PlayerName = value; }
        }
        /// <summary>
        /// DamageValue is a 32-bit int, so the largest damage it can carry is 2,147,483,647.
        /// </summary>
        private int _DamageValue;
        [ProtoMember(3, IsRequired=true, Name="DamageValue", DataFormat=DataFormat.TwosComplement)]
        public int DamageValue
        {
            get { return _DamageValue; }
            set { _DamageValue = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
