/*
 * Maps a picture id to an icon resource string for protobuf-net: a required int under tag 1 and a
 * required string under tag 2.
 */
using System;
using ProtoBuf;
namespace Quaterex.ProjectM.Config
{
    /// <summary>
    /// Card picture row, keyed by PrimaryKey (ConfCardInfo.CardPictureId).
    /// </summary>
    [Serializable, ProtoContract(Name=@"ConfCardPictureInfo")]
    public class ConfCardPictureInfo : IExtensible
    {
        private int _PrimaryKey;
        [ProtoMember(1, IsRequired = true, Name=@"PrimaryKey", DataFormat = DataFormat.TwosComplement)]
        public int PrimaryKey
        {
            get { return _PrimaryKey; }
            set { _PrimaryKey = value; }
        }
        private string _IconRes;
        /// <summary>
        /// DataFormat.Default writes the string as length-prefixed UTF-8. An icon path of 10 ASCII
        /// characters costs 12 bytes once its key and length are added.
        /// </summary>
        [ProtoMember(2, IsRequired = true, Name=@"IconRes", DataFormat = DataFormat.Default)]
        public string IconRes
        {
            get { return _IconRes; }
            set { _IconRes = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
