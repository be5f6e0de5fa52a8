/*
 * Carries one CustomerOrder, which is null until a pipe of its pipeline sets it.
 */
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Data.Entities;

namespace Jalnotec.PunchOut.Services.Pipelines.Results
{
    public class CreateOrderRequestCustomerOrderResult : PipeResultBase
    {
        public CustomerOrder CustomerOrder { get; set; }
    }
}
