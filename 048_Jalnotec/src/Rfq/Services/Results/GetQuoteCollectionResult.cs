/*
 * Paged quote-search result. It holds quotes as CustomerOrder entities, both as an IQueryable and
 * as a loaded list, plus the salesperson list and current salesperson.
 */
using Jalnotec.Core.Services;
using Jalnotec.Data.Entities;
using System.Linq;
using System.Collections.Generic;

namespace Jalnotec.Rfq.Services.Results
{
    public class GetQuoteCollectionResult : PagingResultBase
    {
        public IQueryable<CustomerOrder> QuotesQuery { get; set; }

        public IList<CustomerOrder> QuoteCollection { get; set; }

        public IList<Salesperson> SalespersonList { get; set; }

        public Salesperson CurrentSalesperson { get; set; }
    }
}
