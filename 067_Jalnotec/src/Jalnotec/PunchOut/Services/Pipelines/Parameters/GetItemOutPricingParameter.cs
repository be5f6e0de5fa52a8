/*
 * Pipe input for pricing one item: the order request, the item, the order line being priced, and
 * its customer order.
 */
namespace Jalnotec.PunchOut.Services.Pipelines.Parameters
{
    using Jalnotec.Core.Plugins.Pipelines;
    using Jalnotec.Data.Entities;

    public class GetItemOutPricingParameter : PipeParameterBase
    {
        public PunchOutOrderRequest PunchOutOrderRequest { get; set; }

        public PunchOutOrderRequestItemOut PunchOutOrderRequestItemOut { get; set; }

        public OrderLine OrderLine { get; set; }

        public CustomerOrder CustomerOrder { get; set; }
    }
}
