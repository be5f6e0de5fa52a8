/*
 * Holds the session id that GetCurrentPunchOutSessionId may read from the cookie, and the session
 * that GetPunchOutSession loads with it.
 */
using System;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Data.Entities;

namespace Jalnotec.PunchOut.Services.Pipelines.Results
{
    public class GetPunchOutSessionResult : PipeResultBase
    {
        public Guid? PunchOutSessionId { get; set; }

        public PunchOutSession PunchOutSession { get; set; }
    }
}
