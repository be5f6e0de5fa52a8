/*
 * Identifies, by its Guid, the punch-out session that a session request targets.
 */
using Jalnotec.Core.Services;
using System;

namespace Jalnotec.PunchOut.Services.Parameters
{
    public class SessionRequestParameter : ParameterBase
    {
        public Guid PunchOutSessionId
        {
            get;
            set;
        }
    }
}
