/*
 * Result carrying the OrderLine from a CreateItemOutOrderLine pipeline run.
 */
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Data.Entities;

namespace Jalnotec.PunchOut.Services.Pipelines.Results
{
    public class CreateItemOutOrderLineResult : PipeResultBase
    {
        public OrderLine OrderLine { get; set; }
    }
}
