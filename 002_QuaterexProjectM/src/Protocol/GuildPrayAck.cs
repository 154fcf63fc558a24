/*
 * A protobuf-net reply with a required Result, five further required counters, three repeated
 * fields, an optional nested weekly best result and an optional GuildLevel. Field numbers, not
 * declaration order, identify each value: the lists are fields 2, 3 and 10, the counters 4 to 8,
 * the nested message 9 and GuildLevel 11. The nested BestPrayResultOfWeek type has its own
 * contract and extension storage, and the outer message writes it as a length-delimited submessage
 * inside field 9.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;
using System.ComponentModel;
namespace Quaterex.ProjectM.Protocol
{
    [Serializable, ProtoContract(Name="GuildPrayAck")]
    public class GuildPrayAck : IExtensible
    {
        private int _Result;
        private int _PrayPointMulti;
        private int _PrayPoint;
        private int _Contribute;
        private int _PrayCountLeft;
        private int _TodayPrayPoint;
        private BestPrayResultOfWeek _BestPrayResult;
        /// <summary>
        /// The three lists are created with the object and never replaced, so they are never null.
        /// protobuf-net appends to them while reading, which means deserializing into an already
        /// filled instance adds to the old entries instead of replacing them.
        /// </summary>
        private readonly List<int> _KongfuList = new List<int>();
        private readonly List<ProDropItemInfo> _RewardItem = new List<ProDropItemInfo>();
        private readonly List<int> _AlternativeKongfuList = new List<int>();
        private int _GuildLevel;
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
        /// A List&lt;int&gt; without IsPacked is written unpacked: each integer gets its own tag
        /// and varint, so three ids take three tag-value pairs.
        /// </summary>
        [ProtoMember(2, Name="KongfuList", DataFormat=DataFormat.TwosComplement)]
        public List<int> KongfuList
        {
            get
            {
                return this._KongfuList;
            }
        }

        [ProtoMember(3, Name="RewardItem", DataFormat=DataFormat.Default)]
        public List<ProDropItemInfo> RewardItem
        {
            get
            {
                return this._RewardItem;
            }
        }

        /// <summary>
        /// IsRequired puts each of these counters on the wire even when it is 0, so the receiver
        /// always gets an explicit value for fields 4 to 8.
        /// </summary>
        [ProtoMember(4, IsRequired=true, Name="PrayPointMulti", DataFormat=DataFormat.TwosComplement)]
        public int PrayPointMulti
        {
            get
            {
                return this._PrayPointMulti;
            }
            set
            {
                this._PrayPointMulti = value;
            }
        }

        [ProtoMember(5, IsRequired=true, Name="PrayPoint", DataFormat=DataFormat.TwosComplement)]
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

        [ProtoMember(6, IsRequired=true, Name="Contribute", DataFormat=DataFormat.TwosComplement)]
        public int Contribute
        {
            get
            {
                return this._Contribute;
            }
            set
            {
                this._Contribute = value;
            }
        }

        [ProtoMember(7, IsRequired=true, Name="PrayCountLeft", DataFormat=DataFormat.TwosComplement)]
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

        [ProtoMember(8, IsRequired=true, Name="TodayPrayPoint", DataFormat=DataFormat.TwosComplement)]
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
        /// An optional submessage: it is left off the wire when null and stays null after reading
        /// if absent, so callers must check it before reading its members.
        /// </summary>
        [ProtoMember(9, IsRequired=false, Name="BestPrayResult", DataFormat=DataFormat.Default), DefaultValue(null)]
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

        /// <summary>
        /// Field 10 is another unpacked repeated int list. It is distinct from KongfuList at field
        /// 2, and neither list is filled from the other here.
        /// </summary>
        [ProtoMember(10, Name="AlternativeKongfuList", DataFormat=DataFormat.TwosComplement)]
        public List<int> AlternativeKongfuList
        {
            get
            {
                return this._AlternativeKongfuList;
            }
        }

        /// <summary>
        /// Optional with DefaultValue(0): a GuildLevel of 0 is not written, and an absent field
        /// reads back as 0.
        /// </summary>
        [ProtoMember(11, IsRequired=false, Name="GuildLevel", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int GuildLevel
        {
            get
            {
                return this._GuildLevel;
            }
            set
            {
                this._GuildLevel = value;
            }
        }

        /// <summary>
        /// Hands protobuf-net the lazily created store for fields this contract does not declare.
        /// With createIfMissing false, it can return null when nothing has been stored.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }


        /// <summary>
        /// Shares its contract name and field layout with the type of the same name nested in
        /// GuildPrayInfoAck, so their bytes match. The two are still distinct C# types, and one
        /// cannot be assigned to the other.
        /// </summary>
        [Serializable, ProtoContract(Name="BestPrayResultOfWeek")]
        public class BestPrayResultOfWeek : IExtensible
        {
            private string _Name;
            private int _PrayPoint;
            private int _ContributeOfferToAll;
            /// <summary>
            /// KongfuList is field 1 and Name is field 2 even though Name is declared first; the
            /// numbers alone define the wire layout.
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

            /// <summary>
            /// Name has no initializer, so it is null until set or read from the wire.
            /// </summary>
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

            /// <summary>
            /// Required like PrayPoint, so both are written even when 0.
            /// </summary>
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
