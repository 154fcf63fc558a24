/*
 * A protobuf-net reply with a required IsGuildRankList flag, two repeated rank lists as fields 2
 * and 3, and two optional integers, GuildTotalPrayPoint and WorldRank, that default to 0. Both
 * lists exist as objects on every instance, and each is written only when it has entries.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace Quaterex.ProjectM.Protocol
{
    [Serializable, ProtoContract(Name="GuildPrayRankListAck")]
    public class GuildPrayRankListAck : IExtensible
    {
        /// <summary>
        /// The flag is plain data: setting it neither fills nor clears either list, and both lists
        /// exist whatever its value.
        /// </summary>
        private bool _IsGuildRankList;
        private int _GuildTotalPrayPoint;
		private int _WorldRank;
		private readonly List<ProGuildPrayRankInfo> _GuildRankList = new List<ProGuildPrayRankInfo>();
		private readonly List<ProWorldPrayRankInfo> _WorldRankList = new List<ProWorldPrayRankInfo>();
		private IExtension extensionObject;

        [ProtoMember(1, IsRequired=true, Name="IsGuildRankList", DataFormat=DataFormat.Default)]
        public bool IsGuildRankList
        {
            get
            {
                return this._IsGuildRankList;
            }
            set
            {
                this._IsGuildRankList = value;
            }
        }

        /// <summary>
        /// Getter-only readonly lists: empty ones write nothing, and deserializing into a used
        /// instance appends to the old entries.
        /// </summary>
        [ProtoMember(2, Name="GuildRankList", DataFormat=DataFormat.Default)]
        public List<ProGuildPrayRankInfo> GuildRankList
        {
            get
            {
                return this._GuildRankList;
            }
        }

        [ProtoMember(3, Name="WorldRankList", DataFormat=DataFormat.Default)]
        public List<ProWorldPrayRankInfo> WorldRankList
        {
            get
            {
                return this._WorldRankList;
            }
        }

        /// <summary>
        /// Optional with DefaultValue(0): 0 is left off the wire and an absent field reads back as
        /// 0, so a sender cannot mark 0 as explicitly set.
        /// </summary>
        [ProtoMember(4, IsRequired=false, Name="GuildTotalPrayPoint", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int GuildTotalPrayPoint
        {
            get
            {
                return this._GuildTotalPrayPoint;
            }
            set
            {
                this._GuildTotalPrayPoint = value;
            }
        }

        [ProtoMember(5, IsRequired=false, Name="WorldRank", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int WorldRank
        {
            get
            {
                return this._WorldRank;
            }
            set
            {
                this._WorldRank = value;
            }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }

    }
}
