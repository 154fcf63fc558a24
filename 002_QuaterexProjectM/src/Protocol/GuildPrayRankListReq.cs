/*
 * A protobuf-net request carrying one required bool, IsGuildRankList, as field 1.
 */
using ProtoBuf;
using System;

namespace Quaterex.ProjectM.Protocol
{
    [Serializable, ProtoContract(Name="GuildPrayRankListReq")]
    public class GuildPrayRankListReq : IExtensible
    {
        private bool _IsGuildRankList;
        private IExtension extensionObject;

        /// <summary>
        /// Required, so false is still written; DataFormat.Default encodes the bool as a varint 0
        /// or 1.
        /// </summary>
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

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
