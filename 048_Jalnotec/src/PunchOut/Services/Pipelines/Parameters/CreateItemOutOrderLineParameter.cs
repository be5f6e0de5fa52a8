/*
 * Pipeline input for building an order line from one item-out entry: the order request it belongs
 * to, that item-out entry, and the customer order receiving the line.
 */
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Data.Entities;

namespace Jalnotec.PunchOut.Services.Pipelines.Parameters
{
    public class CreateItemOutOrderLineParameter : PipeParameterBase
    {
        public PunchOutOrderRequest PunchOutOrderRequest
        {
            get;
            set;
        }

        public PunchOutOrderRequestItemOut PunchOutOrderRequestItemOut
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
