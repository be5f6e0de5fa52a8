/*
 * Search input for quotes: user, sales rep, customer, statuses, types, quote number, a date range
 * and an expiry date range, plus paging.
 */
using System;
using System.Collections.Generic;
using Jalnotec.Core.WebApi;

namespace Jalnotec.Rfq.WebApi.V1.ApiModels
{
    public class QuoteCollectionParameter : BaseParameter
    {
        public Guid UserId { get; set; }

        public string SalesRepNumber { get; set; }

        /// <summary>
        /// The Guid ids are not nullable and default to Guid.Empty when omitted, while the dates,
        /// page values and collections can be left null.
        /// </summary>
        public Guid CustomerId { get; set; }

        public ICollection<string> Statuses { get; set; }

        public string QuoteNumber { get; set; }

        public DateTime? FromDate { get; set; }

        public DateTime? ToDate { get; set; }

        public DateTime? ExpireFromDate { get; set; }

        public DateTime? ExpireToDate { get; set; }

        /// <summary>
        /// Marked obsolete; Page is the paging property beside it.
        /// </summary>
        [Obsolete]
        public int? StartPage { get; set; }

        public int? Page { get; set; }

        public int? PageSize { get; set; }

        public ICollection<string> Types { get; set; }
    }
}
