/*
 * Pipe input for building an order line: the order request, the item being converted, and the
 * target customer order.
 */
namespace Jalnotec.PunchOut.Services.Pipelines.Parameters
{
    using Jalnotec.Core.Plugins.Pipelines;
    using Jalnotec.Data.Entities;

    public class CreateItemOutOrderLineParameter : PipeParameterBase
    {
        public PunchOutOrderRequest PunchOutOrderRequest { get; set; }

        public PunchOutOrderRequestItemOut PunchOutOrderRequestItemOut { get; set; }

        public CustomerOrder CustomerOrder { get; set; }
    }
}
