/*
 * Paging parameter that carries filters for listing quotes: user profile, salesperson number,
 * customer, status and type collections, quote number, and two date ranges. Nullable dates leave
 * their bound open. It also holds a GetSalespersonList flag.
 */
using Jalnotec.Core.Services;
using System;
using System.Collections.Generic;

namespace Jalnotec.Rfq.Services.Parameters
{
    public class GetQuoteCollectionParameter : PagingParameterBase
    {
        public Guid UserProfileId { get; set; }

        public string SalesRepNumber { get; set; }

        public Guid CustomerId { get; set; }

        public ICollection<string> Statuses { get; set; }

        public string QuoteNumber { get; set; }

        public DateTimeOffset? FromDate { get; set; }

        public DateTimeOffset? ToDate { get; set; }

        public DateTimeOffset? ExpireFromDate { get; set; }

        public DateTimeOffset? ExpireToDate { get; set; }

        public bool GetSalespersonList { get; set; }

        public ICollection<string> Types { get; set; }
    }
}
