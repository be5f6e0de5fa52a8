/*
 * Exception whose message is the call name followed by "timed out", for example "GetPrice timed
 * out".
 */
using System;

namespace Jalnotec.Core.Interfaces.Exceptions
{
    [Serializable]
    public class RealTimeCallTimeoutException : Exception
    {
        public RealTimeCallTimeoutException(string call) : base($"{call} timed out")
        {
        }
    }
}
