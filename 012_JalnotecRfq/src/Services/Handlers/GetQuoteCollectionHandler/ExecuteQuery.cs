/*
 * Runs the filtered quote query against the database by calling ToList and stores the rows as
 * QuoteCollection. Sorting and paging after this work on that in-memory list, so filters added to
 * QuotesQuery later would not change the result.
 */
using System.Linq;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Rfq.Services.Handlers.GetQuoteCollectionHandler;
using Jalnotec.Rfq.Services.Parameters;
using Jalnotec.Rfq.Services.Results;

namespace Jalnotec.Rfq.Services.Handlers.GetQuoteCollectionHandler
{
    [DependencyName(nameof(ExecuteQuery))]
    public sealed class ExecuteQuery : HandlerBase<GetQuoteCollectionParameter, GetQuoteCollectionResult>
    {
        public override int Order => 700;

        public override GetQuoteCollectionResult Execute(IUnitOfWork unitOfWork, GetQuoteCollectionParameter parameter, GetQuoteCollectionResult result)
        {
            result.QuoteCollection = result.QuotesQuery.ToList();
            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
