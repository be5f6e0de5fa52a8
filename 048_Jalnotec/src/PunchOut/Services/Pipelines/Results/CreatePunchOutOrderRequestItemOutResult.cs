/*
 * Result carrying the PunchOutOrderRequestItemOut entity set by a
 * CreatePunchOutOrderRequestItemOut run.
 */
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Data.Entities;

namespace Jalnotec.PunchOut.Services.Pipelines.Results
{
    public class CreatePunchOutOrderRequestItemOutResult : PipeResultBase
    {
        public PunchOutOrderRequestItemOut PunchOutOrderRequestItemOut { get; set; }
    }
}
