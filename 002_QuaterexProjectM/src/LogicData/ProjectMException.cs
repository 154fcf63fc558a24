/*
 * Exception type that carries only a message, with no inner exception.
 */
using System;

namespace Quaterex.ProjectM.LogicData
{
    public class ProjectMException : Exception
    {
        public ProjectMException(string message) : base(message)
        {
        }
    }
}
