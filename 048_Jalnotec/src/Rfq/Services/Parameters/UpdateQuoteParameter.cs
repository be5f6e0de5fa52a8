/*
 * Update request for a quote. The nullable fields are optional, and OrderQuantities carries
 * per-line quantity changes.
 */
using Jalnotec.Core.Services;
using Jalnotec.Rfq.Services.Dtos;
using System;
using System.Collections.Generic;

namespace Jalnotec.Rfq.Services.Parameters
{
    public class UpdateQuoteParameter : ParameterBase
    {
        public Guid QuoteId { get; set; }

        public string Status { get; set; }

        public DateTimeOffset? ExpirationDate { get; set; }

        public RfqCalculationMethod? CalculationMethod { get; set; }

        public decimal? Percent { get; set; }

        public string Note { get; set; }

        public Guid? UserId { get; set; }

        public bool IsJobQuote { get; set; }

        public string JobName { get; set; }

        public List<QuoteLineDto> OrderQuantities { get; set; }
    }
}
