/*
 * Result of GetPunchOutSession holding both a nullable Guid id and the PunchOutSession entity.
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
