/*
 * Holds the starting stats of one profession as a protobuf-net contract: the key is a
 * ProfessionType enum under tag 1, and the seven stats are required ints under tags 2 to 8. PvP
 * and PvE move speeds sit in separate pairs, so changing one mode's speed leaves the other
 * untouched. The class only stores values, and any scaling by ten-thousandths happens where a row
 * is read.
 */
using System;
using ProtoBuf;
namespace Quaterex.ProjectM.Config
{
    /// <summary>
    /// Card profession row, keyed by ProfessionType: the stats every card of the profession starts with
    /// (move speeds for PvE and PvP, critical rate, attack and heal speed; ten-thousandths).
    /// </summary>
    [Serializable, ProtoContract(Name=@"ConfCardProfessionInfo")]
    public class ConfCardProfessionInfo : IExtensible
    {
        /// <summary>
        /// Stored as the enum's integer value, so reordering ProfessionType members re-keys every
        /// saved row. This class does not reject two rows with the same profession.
        /// </summary>
        private ProfessionType _ProfessionType;
        [ProtoMember(1, IsRequired = true, Name=@"ProfessionType", DataFormat = DataFormat.TwosComplement)]
        public ProfessionType ProfessionType
        {
            get { return _ProfessionType; }
            set { _ProfessionType = value; }
        }
        /// <summary>
        /// Read in ten-thousandths, 10000 stands for a factor of 1 and 12000 for 1.2. The
        /// PVP-prefixed pair serves PvP, and the unprefixed pair at tags 4 and 5 serves PvE.
        /// </summary>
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
        private int _InitPropertiesMoveSpeedMulti;
        [ProtoMember(4, IsRequired = true, Name=@"InitPropertiesMoveSpeedMulti", DataFormat = DataFormat.TwosComplement)]
        public int InitPropertiesMoveSpeedMulti
        {
            get { return _InitPropertiesMoveSpeedMulti; }
            set { _InitPropertiesMoveSpeedMulti = value; }
        }
        private int _InitPropertiesMoveAnimationSpeedMulti;
        [ProtoMember(5, IsRequired = true, Name=@"InitPropertiesMoveAnimationSpeedMulti", DataFormat = DataFormat.TwosComplement)]
        public int InitPropertiesMoveAnimationSpeedMulti
        {
            get { return _InitPropertiesMoveAnimationSpeedMulti; }
            set { _InitPropertiesMoveAnimationSpeedMulti = value; }
        }
        /// <summary>
        /// In ten-thousandths a rate of 2500 reads as 25 percent. Nothing here caps it at 10000, so
        /// larger values pass through unchanged.
        /// </summary>
        private int _InitPropertiesCriticalRate;
        [ProtoMember(6, IsRequired = true, Name=@"InitPropertiesCriticalRate", DataFormat = DataFormat.TwosComplement)]
        public int InitPropertiesCriticalRate
        {
            get { return _InitPropertiesCriticalRate; }
            set { _InitPropertiesCriticalRate = value; }
        }
        private int _InitAttackSpeedMulti;
        [ProtoMember(7, IsRequired = true, Name=@"InitAttackSpeedMulti", DataFormat = DataFormat.TwosComplement)]
        public int InitAttackSpeedMulti
        {
            get { return _InitAttackSpeedMulti; }
            set { _InitAttackSpeedMulti = value; }
        }
        private int _InitHealSpeedMulti;
        [ProtoMember(8, IsRequired = true, Name=@"InitHealSpeedMulti", DataFormat = DataFormat.TwosComplement)]
        public int InitHealSpeedMulti
        {
            get { return _InitHealSpeedMulti; }
            set { _InitHealSpeedMulti = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
