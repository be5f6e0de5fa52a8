/*
 * Pipe input that pairs a punch-out session with the order request used to create a customer
 * order.
 */
namespace Jalnotec.PunchOut.Services.Pipelines.Parameters
{
    using Jalnotec.Core.Plugins.Pipelines;
    using Jalnotec.Data.Entities;

    public class CreateOrderRequestCustomerOrderParameter : PipeParameterBase
    {
        public PunchOutSession PunchOutSession { get; set; }

        public PunchOutOrderRequest PunchOutOrderRequest { get; set; }
    }
}
