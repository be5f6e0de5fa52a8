/*
 * Input for creating an order history: a customer order plus a status string.
 */
namespace Jalnotec.Cart.Services.Pipelines.Parameters
{
    using Jalnotec.Core.Plugins.Pipelines;
    using Jalnotec.Data.Entities;

    public class CreateOrderHistoryParameter : PipeParameterBase
    {
        public CustomerOrder CustomerOrder { get; set; }

        public string Status { get; set; }
    }
}
