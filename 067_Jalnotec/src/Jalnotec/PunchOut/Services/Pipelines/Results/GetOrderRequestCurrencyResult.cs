/*
 * Carries one Currency entity, which is null until a pipe sets it.
 */
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Data.Entities;

namespace Jalnotec.PunchOut.Services.Pipelines.Results
{
    public class GetOrderRequestCurrencyResult : PipeResultBase
    {
        public Currency Currency { get; set; }
    }
}
