using ProtoBuf;
using System;

namespace Quaterex.ProjectM.Config
{
    /// <summary>
    /// List row that nothing reads yet: its fields stay in the extension object and are written back.
    /// </summary>
    [Serializable, ProtoContract(Name="PveInstanceInfoQuickyPassBonus")]
    public class PveInstanceInfoQuickyPassBonus : IExtensible
    {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
