/*
 * Declares an exception type with the three usual constructors, each passing its arguments
 * straight to the base Exception.
 */
using System;

namespace Jalnotec.Integration.WebService
{
    public class LoggingThresholdReachedException : Exception
    {
        public LoggingThresholdReachedException()
        {
        }

        public LoggingThresholdReachedException(string message) : base(message)
        {
        }

        public LoggingThresholdReachedException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }
}
