/*
 * A protobuf-net message for one ranking row: an int rank, a player name, a guild name and an int
 * damage value under wire tags 1 to 4. Every member is required, so an int of 0 is still written.
 */
using ProtoBuf;
using System;

namespace Quaterex.ProjectM.Protocol
{
    [Serializable, ProtoContract(Name="ProGuildInstanceLevelRankInfo")]
    public class ProGuildInstanceLevelRankInfo : IExtensible
    {
        private int _Rank;
        /// <summary>
        /// TwosComplement writes the int as a plain varint, so a negative value takes ten bytes on
        /// the wire.
        /// </summary>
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
        private string _GuildName;
        [ProtoMember(3, IsRequired=true, Name="GuildName", DataFormat=DataFormat.Default)]
        public string GuildName
        {
            get { return _GuildName; }
            set { _GuildName = value; }
        }
        private int _DamageValue;
        [ProtoMember(4, IsRequired=true, Name="DamageValue", DataFormat=DataFormat.TwosComplement)]
        public int DamageValue
        {
            get { return _DamageValue; }
            set { _DamageValue = value; }
        }
        /// <summary>
        /// Keeps wire fields that no member matches, so they survive a read and rewrite; it is made
        /// only when asked for.
        /// </summary>
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
