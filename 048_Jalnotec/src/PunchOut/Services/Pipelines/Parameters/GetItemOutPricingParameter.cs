/*
 * Pipeline input for pricing one item-out line: the order request, the item-out entry, the order
 * line to price and its customer order. PopulatePricing fills it from its own parameter and
 * result.
 */
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Data.Entities;

namespace Jalnotec.PunchOut.Services.Pipelines.Parameters
{
    public class GetItemOutPricingParameter : PipeParameterBase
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

        public OrderLine OrderLine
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
