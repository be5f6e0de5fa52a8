/*
 * Carries one OrderLine, which is null until a pipe sets it.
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
