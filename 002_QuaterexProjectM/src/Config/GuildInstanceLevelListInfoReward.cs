/*
 * One reward box of a guild dungeon level, with both numbers sent by protobuf-net as plain varints
 * under field numbers 1 and 2.
 */
using System;
using ProtoBuf;
namespace Quaterex.ProjectM.Config
{
    /// <summary>
    /// Reward box of a guild dungeon: Percent of progress (0..10000) and its item.
    /// </summary>
    [Serializable, ProtoContract(Name=@"GuildInstanceLevelListInfoReward")]
    public class GuildInstanceLevelListInfoReward : IExtensible
    {
        /// <summary>
        /// Percent is in hundredths of a percent: 2500 means 25 percent of the progress, and 10000
        /// means the whole.
        /// </summary>
        private int _Percent;
        [ProtoMember(1, IsRequired = true, Name=@"Percent", DataFormat = DataFormat.TwosComplement)]
        public int Percent
        {
            get { return _Percent; }
            set { _Percent = value; }
        }
        /// <summary>
        /// ItemId names the item the box gives.
        /// </summary>
        private int _ItemId;
        [ProtoMember(2, IsRequired = true, Name=@"ItemId", DataFormat = DataFormat.TwosComplement)]
        public int ItemId
        {
            get { return _ItemId; }
            set { _ItemId = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
