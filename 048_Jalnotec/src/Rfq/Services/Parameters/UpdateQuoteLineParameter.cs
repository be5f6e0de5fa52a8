/*
 * Input to the update-quote-line handlers. A null PricingRfq makes CalculatePrices skip all break
 * pricing.
 */
using Jalnotec.Core.Services;
using Jalnotec.Rfq.Services.Dtos;
using Jalnotec.Rfq.WebApi.V1.ApiModels;
using System;

namespace Jalnotec.Rfq.Services.Parameters
{
    public class UpdateQuoteLineParameter : ParameterBase
    {
        public Guid QuoteId { get; set; }

        public QuoteLineDto QuoteLineDto { get; set; }

        public PricingRfqModel PricingRfq { get; set; }
    }
}
