/*
 * Input for the pipes that create an order history line: an order history, a customer order and an
 * order line.
 */
namespace Jalnotec.Cart.Services.Pipelines.Parameters
{
    using Jalnotec.Core.Plugins.Pipelines;
    using Jalnotec.Data.Entities;

    public class CreateOrderHistoryLineParameter : PipeParameterBase
    {
        public OrderHistory OrderHistory { get; set; }

        public CustomerOrder CustomerOrder { get; set; }

        public OrderLine OrderLine { get; set; }
    }
}
