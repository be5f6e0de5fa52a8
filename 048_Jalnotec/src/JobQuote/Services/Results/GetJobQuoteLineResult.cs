/*
 * Extends the cart line result with quote and line identifiers and RFQ pricing. The profile copies
 * JobQuoteLineId from CartLine.Id.
 */
using System;
using Jalnotec.Cart.Services.Results;
using Jalnotec.Rfq.Services.Dtos;

namespace Jalnotec.JobQuote.Services.Results
{
    using Jalnotec.Data.Entities;

    public class GetJobQuoteLineResult : GetCartLineResult
    {
        public Guid JobQuoteId { get; set; }

        public Guid JobQuoteLineId { get; set; }
        
        public PricingRfqDto PricingRfq { get; set; }
    }
}
