using System;

namespace PBCommon
{
    /// <summary>Ids that tag a protobuf message class with its type on the wire.</summary>
    public enum PBClassType
    {
        PBClassType_PlayerInputCmd = 1,
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class ClassTypeIdAttribute : Attribute
    {
        public ClassTypeIdAttribute(PBClassType classType)
        {
        }
    }
}
