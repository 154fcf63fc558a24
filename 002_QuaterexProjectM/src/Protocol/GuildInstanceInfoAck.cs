/*
 * A protobuf-net reply whose only content is a repeated field 1 of chapter entries, with extension
 * storage for unknown fields.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;

namespace Quaterex.ProjectM.Protocol
{
    [Serializable, ProtoContract(Name="GuildInstanceInfoAck")]
    public class GuildInstanceInfoAck : IExtensible
    {
        /// <summary>
        /// Created with the object and exposed without a setter, so callers add to it rather than
        /// replace it. Deserializing appends to its current contents.
        /// </summary>
        private readonly List<ProGuildInstanceInfo> _Chapters = new List<ProGuildInstanceInfo>();
        private IExtension extensionObject;

        [ProtoMember(1, Name="Chapters", DataFormat=DataFormat.Default)]
        public List<ProGuildInstanceInfo> Chapters
        {
            get
            {
                return this._Chapters;
            }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }

    }
}
