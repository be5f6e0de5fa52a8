/*
 * Pipe input for resolving an item's product from the order request, the item and the customer
 * order.
 */
namespace Jalnotec.PunchOut.Services.Pipelines.Parameters
{
    using Jalnotec.Core.Plugins.Pipelines;
    using Jalnotec.Data.Entities;

    public class GetItemOutProductParameter : PipeParameterBase
    {
        public PunchOutOrderRequest PunchOutOrderRequest { get; set; }

        public PunchOutOrderRequestItemOut PunchOutOrderRequestItemOut { get; set; }

        public CustomerOrder CustomerOrder { get; set; }
    }
}
