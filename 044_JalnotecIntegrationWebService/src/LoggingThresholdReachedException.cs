/*
 * Declares an exception type with the three usual constructors. Each constructor passes its
 * arguments unchanged to the base Exception, and the type adds no members of its own.
 */
using System;

namespace Jalnotec.Integration.WebService
{
    public class LoggingThresholdReachedException : Exception
    {
        public LoggingThresholdReachedException()
        {
        }

        public LoggingThresholdReachedException(string message)
            : base(message)
        {
        }

        public LoggingThresholdReachedException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }
}
