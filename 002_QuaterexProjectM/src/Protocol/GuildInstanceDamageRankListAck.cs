/*
 * A protobuf-net reply whose only content is a repeated field 1 of damage rank entries, plus
 * extension storage for unknown fields.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;

namespace Quaterex.ProjectM.Protocol
{
    [Serializable, ProtoContract(Name="GuildInstanceDamageRankListAck")]
    public class GuildInstanceDamageRankListAck : IExtensible
    {
        /// <summary>
        /// The list is readonly and has only a getter, so protobuf-net fills this same instance
        /// while reading. It is never null, and an empty list writes nothing.
        /// </summary>
        private readonly List<ProGuildInstanceDamageRankInfo> _DamageRankList = new List<ProGuildInstanceDamageRankInfo>();
        private IExtension extensionObject;

        [ProtoMember(1, Name="DamageRankList", DataFormat=DataFormat.Default)]
        public List<ProGuildInstanceDamageRankInfo> DamageRankList
        {
            get
            {
                return this._DamageRankList;
            }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }

    }
}
