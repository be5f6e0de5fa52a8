/*
 * Result carrying the CustomerOrder from a CreateOrderRequestCustomerOrder pipeline run.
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
