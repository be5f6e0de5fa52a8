/*
 * Pipeline input for creating the customer order behind an order request, pairing the punch-out
 * session with the order request entity.
 */
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Data.Entities;

namespace Jalnotec.PunchOut.Services.Pipelines.Parameters
{
    public class CreateOrderRequestCustomerOrderParameter : PipeParameterBase
    {
        public PunchOutSession PunchOutSession
        {
            get;
            set;
        }

        public PunchOutOrderRequest PunchOutOrderRequest
        {
            get;
            set;
        }
    }
}
