/*
 * A protobuf-net reply with a required Result, an InstanceId that is omitted when 0, and an
 * optional nested drop item message that is omitted when null. Each optional field reads back as
 * its default when absent.
 */
using ProtoBuf;
using System;
using System.ComponentModel;

namespace Quaterex.ProjectM.Protocol
{
    [Serializable, ProtoContract(Name="GuildInstancePassRewardChooseAck")]
    public class GuildInstancePassRewardChooseAck : IExtensible
    {
        private int _Result;
        private int _InstanceId;
        private ProDropItemInfo _ItemGet;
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
        /// Sent only when nonzero. An absent field reads back as 0 from the int default.
        /// </summary>
        [ProtoMember(2, IsRequired=false, Name="InstanceId", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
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
        /// With DefaultValue(null), nothing is written while ItemGet is unset, and the reader then
        /// gets null. Consumers must check it before use, for example when Result reports no item.
        /// </summary>
        [ProtoMember(3, IsRequired=false, Name="ItemGet", DataFormat=DataFormat.Default), DefaultValue(null)]
        public ProDropItemInfo ItemGet
        {
            get
            {
                return this._ItemGet;
            }
            set
            {
                this._ItemGet = value;
            }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
