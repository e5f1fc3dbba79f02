/*
 * Exception raised by NetworkRepository for a missing network or an unknown node ID.
 */
using System;

namespace RalveRel.Data.Exceptions
{
    public sealed class RepositoryException : Exception
    {
        public RepositoryException(string message) : base(message)
        {
        }
    }
}
