/*
 * Protobuf-serialized record of one player command: its type, source actor, input time, an
 * optional parameter and a destination grid index or location.
 */
namespace Quaterex.ProjectM.BattleSimulater
{
    using PBCommon;
    using ProtoBuf;
    using System.Runtime.CompilerServices;

    [ProtoContract, ClassTypeId(PBClassType.PBClassType_PlayerInputCmd)]
    public class PlayerInputCmd
    {
        /// <summary>
        /// Wire tags come from the ProtoMember numbers, not field order; renumbering breaks reading
        /// data written earlier.
        /// </summary>
        [ProtoMember(4, IsRequired=true, DataFormat=DataFormat.TwosComplement)]
        public PlayerInputCmdType CmdType;
        [ProtoMember(1, IsRequired=true, DataFormat=DataFormat.TwosComplement)]
        public ushort SrcActor;
        [ProtoMember(2, IsRequired=true, DataFormat=DataFormat.TwosComplement)]
        public int InputTime;
        [ProtoMember(6, IsRequired=false)]
        public Vector2D DestGridIndex;
        [ProtoMember(5, IsRequired=false)]
        public Vector2D DestLocation;
        [ProtoMember(3, IsRequired=false, DataFormat=DataFormat.TwosComplement)]
        public ushort Param;
    }
}
