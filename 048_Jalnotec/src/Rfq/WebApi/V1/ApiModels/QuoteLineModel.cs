/*
 * Cart line API model extended with the line's RFQ pricing and a maximum quantity.
 */
using Jalnotec.Cart.WebApi.V1.ApiModels;

namespace Jalnotec.Rfq.WebApi.V1.ApiModels
{
    public class QuoteLineModel : CartLineModel
    {
        public PricingRfqModel PricingRfq { get; set; }

        public decimal MaxQty { get; set; }
    }
}
