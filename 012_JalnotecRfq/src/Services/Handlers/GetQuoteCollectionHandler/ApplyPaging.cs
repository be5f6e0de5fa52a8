/*
 * Cuts a page from the quote list that ApplySort has already ordered in memory, using the base
 * handler's ApplyPaging, and stores that page as QuoteCollection. Paging works on the full loaded
 * list, so every matching quote was fetched by ExecuteQuery beforehand.
 */
using System.Linq;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Data.Entities;
using Jalnotec.Rfq.Services.Handlers.GetQuoteCollectionHandler;
using Jalnotec.Rfq.Services.Parameters;
using Jalnotec.Rfq.Services.Results;

namespace Jalnotec.Rfq.Services.Handlers.GetQuoteCollectionHandler
{
    [DependencyName(nameof(ApplyPaging))]
    public sealed class ApplyPaging : HandlerBase<GetQuoteCollectionParameter, GetQuoteCollectionResult>
    {
        public override int Order => 900;

        public override GetQuoteCollectionResult Execute(IUnitOfWork unitOfWork, GetQuoteCollectionParameter parameter, GetQuoteCollectionResult result)
        {
            result.QuoteCollection = this.ApplyPaging<CustomerOrder>(unitOfWork, parameter, result, result.QuoteCollection.AsQueryable()).ToList();
            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
