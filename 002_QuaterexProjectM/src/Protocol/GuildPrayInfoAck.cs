/*
 * A protobuf-net reply with a repeated AlternativeKongfuList as field 1, three required counters
 * as fields 2 to 4, and an optional nested weekly best result as field 5. Several of these values
 * share names with fields of GuildPrayAck but carry different field numbers here. For example,
 * PrayCountLeft is 2 here and 7 there, so the two messages do not decode into each other.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace Quaterex.ProjectM.Protocol
{
    [Serializable, ProtoContract(Name="GuildPrayInfoAck")]
    public class GuildPrayInfoAck : IExtensible
    {
        private int _PrayCountLeft;
        private int _GoldMoneyBuyPrayCount;
        private int _TodayPrayPoint;
        private BestPrayResultOfWeek _BestPrayResult;
        /// <summary>
        /// Readonly and created up front, so the list is never null and is filled in place while
        /// reading.
        /// </summary>
        private readonly List<int> _AlternativeKongfuList = new List<int>();
        private IExtension extensionObject;

		/// <summary>
		/// Unpacked repeated integers: each entry gets its own tag, and an empty list writes
		/// nothing.
		/// </summary>
		[ProtoMember(1, Name="AlternativeKongfuList", DataFormat=DataFormat.TwosComplement)]
		public List<int> AlternativeKongfuList
		{
			get
			{
				return this._AlternativeKongfuList;
			}
		}

        /// <summary>
        /// Required counters are always written, even at 0, so every reply carries fields 2 to 4.
        /// </summary>
        [ProtoMember(2, IsRequired=true, Name="PrayCountLeft", DataFormat=DataFormat.TwosComplement)]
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

        [ProtoMember(3, IsRequired=true, Name="GoldMoneyBuyPrayCount", DataFormat=DataFormat.TwosComplement)]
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

        [ProtoMember(4, IsRequired=true, Name="TodayPrayPoint", DataFormat=DataFormat.TwosComplement)]
        public int TodayPrayPoint
        {
            get
            {
                return this._TodayPrayPoint;
            }
            set
            {
                this._TodayPrayPoint = value;
            }
        }

        /// <summary>
        /// Omitted when null. Readers must expect null when the sender set no weekly best result.
        /// </summary>
        [ProtoMember(5, IsRequired=false, Name="BestPrayResult", DataFormat=DataFormat.Default), DefaultValue(null)]
        public BestPrayResultOfWeek BestPrayResult
        {
            get
            {
                return this._BestPrayResult;
            }
            set
            {
                this._BestPrayResult = value;
            }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }


        /// <summary>
        /// Same contract name and field numbers as GuildPrayAck.BestPrayResultOfWeek, so the bytes
        /// are interchangeable, though the C# types are distinct.
        /// </summary>
        [Serializable, ProtoContract(Name="BestPrayResultOfWeek")]
        public class BestPrayResultOfWeek : IExtensible
        {
			private string _Name;
			private int _PrayPoint;
			private int _ContributeOfferToAll;
			/// <summary>
			/// Never null, and reading appends to it rather than replacing its entries.
			/// </summary>
			private readonly List<int> _KongfuList = new List<int>();
			private IExtension extensionObject;

			[ProtoMember(1, Name="KongfuList", DataFormat=DataFormat.TwosComplement)]
			public List<int> KongfuList
			{
				get
				{
					return this._KongfuList;
				}
			}

			[ProtoMember(2, IsRequired=true, Name="Name", DataFormat=DataFormat.Default)]
			public string Name
			{
				get
				{
					return this._Name;
				}
				set
				{
					this._Name = value;
				}
			}

			[ProtoMember(3, IsRequired=true, Name="PrayPoint", DataFormat=DataFormat.TwosComplement)]
			public int PrayPoint
			{
				get
				{
					return this._PrayPoint;
				}
				set
				{
					this._PrayPoint = value;
				}
			}

			[ProtoMember(4, IsRequired=true, Name="ContributeOfferToAll", DataFormat=DataFormat.TwosComplement)]
			public int ContributeOfferToAll
			{
				get
				{
					return this._ContributeOfferToAll;
				}
				set
				{
					this._ContributeOfferToAll = value;
				}
			}

			IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{
				return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
			}

		}
	}
}
