/*
 * Pipeline input for resolving the product of one item-out entry, together with the order request
 * it sits in and the customer order it feeds.
 */
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Data.Entities;

namespace Jalnotec.PunchOut.Services.Pipelines.Parameters
{
    public class GetItemOutProductParameter : PipeParameterBase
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
