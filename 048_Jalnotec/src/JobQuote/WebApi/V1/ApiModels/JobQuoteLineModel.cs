/*
 * Line model built on the cart line model, adding RFQ pricing and maximum, sold and requested
 * quantities. The profile builds it from OrderLine or ProductDto.
 */
using Jalnotec.Cart.WebApi.V1.ApiModels;
using Jalnotec.Rfq.WebApi.V1.ApiModels;

namespace Jalnotec.JobQuote.WebApi.V1.ApiModels
{
    public class JobQuoteLineModel : CartLineModel
    {
        public PricingRfqModel PricingRfq { get; set; }

        public decimal MaxQty { get; set; }

        public decimal QtySold { get; set; }

        public decimal QtyRequested { get; set; }
    }
}
