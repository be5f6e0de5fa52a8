/*
 * Paged collection result with a query over customer orders and a list of per-quote results that
 * starts empty, so handlers can add to it directly.
 */
using System.Linq;
using Jalnotec.Core.Services;
using Jalnotec.Data.Entities;
using System.Collections.Generic;

namespace Jalnotec.JobQuote.Services.Results
{
    public class GetJobQuoteCollectionResult : PagingResultBase
    {
        public IQueryable<CustomerOrder> JobQuotesQuery { get; set; }

        public ICollection<GetJobQuoteResult> GetJobQuoteResults { get; set; } = new List<GetJobQuoteResult>();
    }
}
