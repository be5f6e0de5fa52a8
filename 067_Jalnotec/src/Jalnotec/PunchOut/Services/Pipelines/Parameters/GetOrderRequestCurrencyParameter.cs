/*
 * Pipe input for resolving the order request's currency onto the customer order.
 */
namespace Jalnotec.PunchOut.Services.Pipelines.Parameters
{
    using Jalnotec.Core.Plugins.Pipelines;
    using Jalnotec.Data.Entities;

    public class GetOrderRequestCurrencyParameter : PipeParameterBase
    {
        public PunchOutOrderRequest PunchOutOrderRequest { get; set; }

        public CustomerOrder CustomerOrder { get; set; }
    }
}
