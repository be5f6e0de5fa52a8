/*
 * Pipeline input for working out an order request's customer, pairing the order request with the
 * customer order being built.
 */
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Data.Entities;

namespace Jalnotec.PunchOut.Services.Pipelines.Parameters
{
    public class GetOrderRequestCustomerParameter : PipeParameterBase
    {
        public PunchOutOrderRequest PunchOutOrderRequest
        {
            get;
            set;
        }

        public CustomerOrder CustomerOrder
        {
            get;
            set;
        }
    }
}
