/*
 * Pipeline input for working out an order request's currency, pairing the order request with the
 * customer order it applies to.
 */
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Data.Entities;

namespace Jalnotec.PunchOut.Services.Pipelines.Parameters
{
    public class GetOrderRequestCurrencyParameter : PipeParameterBase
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
