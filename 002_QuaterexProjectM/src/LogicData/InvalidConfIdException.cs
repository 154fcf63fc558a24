namespace Quaterex.ProjectM.LogicData
{
    /// <summary>A config id that names no row.</summary>
    public class InvalidConfIdException : ProjectMException
    {
        public InvalidConfIdException(string message, int confId)
            : base(string.Format("{0}: {1}", message, confId))
        {
        }
    }
}
