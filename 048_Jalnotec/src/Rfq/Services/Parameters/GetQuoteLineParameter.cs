/*
 * Identifies a single line on a quote by both ids.
 */
using Jalnotec.Core.Services;
using System;

namespace Jalnotec.Rfq.Services.Parameters
{
    public class GetQuoteLineParameter : ParameterBase
    {
        public Guid QuoteId { get; set; }

        public Guid QuoteLineId { get; set; }
    }
}
