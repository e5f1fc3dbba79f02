/*
 * Raised when a modem call returns a non-Ok result or no device is connected.
 */
using System;

namespace RalveRel.Enterprise.Synchronization.Exceptions
{
    public class ModemClientException : Exception
    {
        public ModemClientException(string message) : base(message) { }
    }
}
