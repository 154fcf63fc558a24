/*
 * A protobuf-net reply pairing a repeated list of level rank entries with five required scalar
 * fields about a first pass. The list is field 1 and the scalars are fields 2 to 6. The wire
 * format identifies each value by its number only, so declaration order and the Name strings do
 * not change the bytes. Renaming a property is harmless to peers, while changing a number breaks
 * them.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;

namespace Quaterex.ProjectM.Protocol
{
    [Serializable, ProtoContract(Name="GuildInstanceLevelRankListAck")]
    public class GuildInstanceLevelRankListAck : IExtensible
    {
        /// <summary>
        /// The two strings have no initializer, so they start null and stay null when the field is
        /// absent from incoming data.
        /// </summary>
        private string _FirstPassPlayerName;
        private int _FirstPassPlayerLevel;
        private string _FirstPassGuildName;
        /// <summary>
        /// A long sent as a plain varint; this class does not fix its unit.
        /// </summary>
        private long _FirstPassTime;
        private int _FirstPassPlayerCardId;
        private readonly List<ProGuildInstanceLevelRankInfo> _LevelRankList = new List<ProGuildInstanceLevelRankInfo>();
        private IExtension extensionObject;

        /// <summary>
        /// Repeated and not required, so an empty list puts no bytes on the wire and reads back as
        /// an empty list, not null.
        /// </summary>
        [ProtoMember(1, Name="LevelRankList", DataFormat=DataFormat.Default)]
        public List<ProGuildInstanceLevelRankInfo> LevelRankList
        {
            get
            {
                return this._LevelRankList;
            }
        }

        /// <summary>
        /// IsRequired makes protobuf-net write these five values even when they equal the type
        /// default, such as 0 for the level, time and card id.
        /// </summary>
        [ProtoMember(2, IsRequired=true, Name="FirstPassPlayerName", DataFormat=DataFormat.Default)]
        public string FirstPassPlayerName
        {
            get
            {
                return this._FirstPassPlayerName;
            }
            set
            {
                this._FirstPassPlayerName = value;
            }
        }

        [ProtoMember(3, IsRequired=true, Name="FirstPassPlayerLevel", DataFormat=DataFormat.TwosComplement)]
        public int FirstPassPlayerLevel
        {
            get
            {
                return this._FirstPassPlayerLevel;
            }
            set
            {
                this._FirstPassPlayerLevel = value;
            }
        }

        [ProtoMember(4, IsRequired=true, Name="FirstPassGuildName", DataFormat=DataFormat.Default)]
        public string FirstPassGuildName
        {
            get
            {
                return this._FirstPassGuildName;
            }
            set
            {
                this._FirstPassGuildName = value;
            }
        }

        [ProtoMember(5, IsRequired=true, Name="FirstPassTime", DataFormat=DataFormat.TwosComplement)]
        public long FirstPassTime
        {
            get
            {
                return this._FirstPassTime;
            }
            set
            {
                this._FirstPassTime = value;
            }
        }

        [ProtoMember(6, IsRequired=true, Name="FirstPassPlayerCardId", DataFormat=DataFormat.TwosComplement)]
        public int FirstPassPlayerCardId
        {
            get
            {
                return this._FirstPassPlayerCardId;
            }
            set
            {
                this._FirstPassPlayerCardId = value;
            }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
