using System;
using ProtoBuf;
namespace Quaterex.ProjectM.Config
{
    /// <summary>
    /// Card profession row, keyed by ProfessionType.
    /// </summary>
    [Serializable, ProtoContract(Name=@"ConfCardProfessionInfo")]
    public class ConfCardProfessionInfo : IExtensible
    {
        private ProfessionType _ProfessionType;
        [ProtoMember(1, IsRequired = true, Name=@"ProfessionType", DataFormat = DataFormat.TwosComplement)]
        public ProfessionType ProfessionType
        {
            get { return _ProfessionType; }
            set { _ProfessionType = value; }
        }
        private int _PVPInitPropertiesMoveSpeedMulti;
        [ProtoMember(2, IsRequired = true, Name=@"PVPInitPropertiesMoveSpeedMulti", DataFormat = DataFormat.TwosComplement)]
        public int PVPInitPropertiesMoveSpeedMulti
        {
            get { return _PVPInitPropertiesMoveSpeedMulti; }
            set { _PVPInitPropertiesMoveSpeedMulti = value; }
        }
        private int _PVPInitPropertiesMoveAnimationSpeedMulti;
        [ProtoMember(3, IsRequired = true, Name=@"PVPInitPropertiesMoveAnimationSpeedMulti", DataFormat = DataFormat.TwosComplement)]
        public int PVPInitPropertiesMoveAnimationSpeedMulti
        {
            get { return _PVPInitPropertiesMoveAnimationSpeedMulti; }
            set { _PVPInitPropertiesMoveAnimationSpeedMulti = value; }
        }
        private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
