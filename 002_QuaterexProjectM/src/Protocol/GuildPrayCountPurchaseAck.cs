/*
 * A protobuf-net reply with three required integers: Result, GoldMoneyBuyPrayCount and
 * PrayCountLeft, as fields 1 to 3.
 */
using ProtoBuf;
using System;

namespace Quaterex.ProjectM.Protocol
{
    [Serializable, ProtoContract(Name="GuildPrayCountPurchaseAck")]
    public class GuildPrayCountPurchaseAck : IExtensible
    {
        private int _Result;
        /// <summary>
        /// None of these fields has an initializer or declared default, so each starts at 0 on a
        /// new instance.
        /// </summary>
        private int _GoldMoneyBuyPrayCount;
        private int _PrayCountLeft;
        private IExtension extensionObject;

        [ProtoMember(1, IsRequired=true, Name="Result", DataFormat=DataFormat.TwosComplement)]
        public int Result
        {
            get
            {
                return this._Result;
            }
            set
            {
                this._Result = value;
            }
        }

        /// <summary>
        /// All three fields are required, so each is written on every serialization, including when
        /// it is 0. A reader always receives all three values explicitly.
        /// </summary>
        [ProtoMember(2, IsRequired=true, Name="GoldMoneyBuyPrayCount", DataFormat=DataFormat.TwosComplement)]
        public int GoldMoneyBuyPrayCount
        {
            get
            {
                return this._GoldMoneyBuyPrayCount;
            }
            set
            {
                this._GoldMoneyBuyPrayCount = value;
            }
        }

        [ProtoMember(3, IsRequired=true, Name="PrayCountLeft", DataFormat=DataFormat.TwosComplement)]
        public int PrayCountLeft
        {
            get
            {
                return this._PrayCountLeft;
            }
            set
            {
                this._PrayCountLeft = value;
            }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
