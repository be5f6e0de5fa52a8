/*
 * Result for CreateGetVmiCountResult, wrapping a GetVmiCountResult that starts null until
 * assigned.
 */
using Jalnotec.Catalog.Services.Results;
using Jalnotec.Core.Plugins.Pipelines;

namespace Jalnotec.Catalog.Services.Pipelines.Results
{
    public class CreateGetVmiCountResultResult : PipeResultBase
    {
        public GetVmiCountResult GetVmiCountResult { get; set; }
    }
}
