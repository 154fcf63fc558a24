/*
 * A protobuf-net request naming an instance and a level within it through two required integer
 * fields, 1 and 2.
 */
using ProtoBuf;
using System;

namespace Quaterex.ProjectM.Protocol
{
    [Serializable, ProtoContract(Name="GuildInstanceLevelRankListReq")]
    public class GuildInstanceLevelRankListReq : IExtensible
    {
        private int _InstanceId;
        private int _LevelId;
        private IExtension extensionObject;

        /// <summary>
        /// Both fields are always written, including 0. TwosComplement encodes them as plain
        /// varints, so a negative value takes ten bytes.
        /// </summary>
        [ProtoMember(1, IsRequired=true, Name="InstanceId", DataFormat=DataFormat.TwosComplement)]
        public int InstanceId
        {
            get
            {
                return this._InstanceId;
            }
            set
            {
                this._InstanceId = value;
            }
        }

        /// <summary>
        /// Field number 2 is what identifies LevelId on the wire; changing it breaks peers built
        /// from the same contract.
        /// </summary>
        [ProtoMember(2, IsRequired=true, Name="LevelId", DataFormat=DataFormat.TwosComplement)]
        public int LevelId
        {
            get
            {
                return this._LevelId;
            }
            set
            {
                this._LevelId = value;
            }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
