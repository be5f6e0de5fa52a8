/*
 * Cart-line result extended with the quote and line ids and the PricingRfqDto type the pricing-RFQ
 * pipes build.
 */
using Jalnotec.Cart.Services.Results;
using Jalnotec.Rfq.Services.Dtos;
using System;

namespace Jalnotec.Rfq.Services.Results
{
    public class GetQuoteLineResult : GetCartLineResult
    {
        public Guid QuoteId { get; set; }

        public Guid QuoteLineId { get; set; }

        public PricingRfqDto PricingRfq { get; set; }
    }
}
