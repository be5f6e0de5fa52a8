/*
 * Input for quote changes: status, note, expiration, job-quote details, an optional calculation
 * method with percent, and per-line quantities as QuoteLineModel entries.
 */
using System;
using System.Collections.Generic;
using Jalnotec.Core.WebApi;
using Jalnotec.Rfq.Services.Dtos;

namespace Jalnotec.Rfq.WebApi.V1.ApiModels
{
    public class QuoteParameter : BaseParameter
    {
        /// <summary>
        /// QuoteId is a string here, whereas UserId is a Guid.
        /// </summary>
        public string QuoteId { get; set; }

        public string Status { get; set; }

        public string Note { get; set; }

        public Guid UserId { get; set; }

        public DateTime? ExpirationDate { get; set; }

        public RfqCalculationMethod? CalculationMethod { get; set; }

        public decimal? Percent { get; set; }

        public bool IsJobQuote { get; set; }

        public string JobName { get; set; }

        public List<QuoteLineModel> OrderQuantities { get; set; }
    }
}
