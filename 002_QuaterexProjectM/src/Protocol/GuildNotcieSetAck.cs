/*
 * A protobuf-net reply with a required Result and an optional NewNotice string.
 */
using ProtoBuf;
using System;
using System.ComponentModel;

namespace Quaterex.ProjectM.Protocol
{
    [Serializable, ProtoContract(Name="GuildNotcieSetAck")]
    public class GuildNotcieSetAck : IExtensible
    {
        private int _Result;
        private string _NewNotice;
        private IExtension extensionObject;

        /// <summary>
        /// Starting NewNotice as an empty string matches its DefaultValue(""), so when the field is
        /// omitted it reads back as empty rather than null.
        /// </summary>
        public GuildNotcieSetAck()
        {
            this._NewNotice = string.Empty;
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }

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
        /// An empty string equals the declared default, so protobuf-net leaves the field off the
        /// wire. Only a non-empty notice produces bytes for field 2.
        /// </summary>
        [ProtoMember(2, IsRequired=false, Name="NewNotice", DataFormat=DataFormat.Default), DefaultValue("")]
        public string NewNotice
        {
            get
            {
                return this._NewNotice;
            }
            set
            {
                this._NewNotice = value;
            }
        }

    }
}
