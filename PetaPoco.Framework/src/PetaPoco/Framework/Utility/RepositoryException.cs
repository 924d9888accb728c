using System;

namespace PetaPoco.Framework.Utility
{
    /// <summary>
    /// Raised by the repositories when a write is refused, e.g. Save finding a matching row.
    /// </summary>
    public class RepositoryException : Exception
    {
        public RepositoryException(string message) : base(message)
        {
        }
    }
}
