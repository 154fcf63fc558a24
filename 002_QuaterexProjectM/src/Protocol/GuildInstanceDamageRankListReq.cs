/*
 * A protobuf-net request carrying one required integer, InstanceId, as field 1.
 */
using ProtoBuf;
using System;

namespace Quaterex.ProjectM.Protocol
{
    [Serializable, ProtoContract(Name="GuildInstanceDamageRankListReq")]
    public class GuildInstanceDamageRankListReq : IExtensible
    {
        private int _InstanceId;
        private IExtension extensionObject;

		/// <summary>
		/// Required, so 0 is still written, and the receiver cannot tell an unset id from an
		/// explicit 0 by presence.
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

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}

	}
}
