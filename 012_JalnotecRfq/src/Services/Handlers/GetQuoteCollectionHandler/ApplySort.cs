/*
 * Orders the loaded quotes by status group, then by date within each group, and replaces
 * QuoteCollection with the result. A salesperson sees created, requested, rejected and proposed
 * quotes in that order; anyone else sees proposed and then requested quotes. Quotes with any other
 * status are left out of the list.
 */
using System.Collections.Generic;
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
    [DependencyName(nameof(ApplySort))]
    public sealed class ApplySort : HandlerBase<GetQuoteCollectionParameter, GetQuoteCollectionResult>
    {
        public override int Order => 800;

        public override GetQuoteCollectionResult Execute(IUnitOfWork unitOfWork, GetQuoteCollectionParameter parameter, GetQuoteCollectionResult result)
        {
            var sortedQuoteCollection = new List<CustomerOrder>();

            // For example, a salesperson whose quotes are a proposed one, an older created one, a
            // request and a newer created one gets: newer created, older created, request,
            // proposed.
            if (result.CurrentSalesperson != null)
            {
                var newQuotes = result.QuoteCollection.Where(c => c.Status == "QuoteCreated")
                    .OrderByDescending(c => c.OrderDate);
                sortedQuoteCollection.AddRange(newQuotes);

                var quoteRequests = result.QuoteCollection.Where(c => c.Status == "QuoteRequested")
                    .OrderBy(c => c.OrderDate);
                sortedQuoteCollection.AddRange(quoteRequests);

                var quoteRejected = result.QuoteCollection.Where(c => c.Status == "QuoteRejected")
                    .OrderBy(c => c.QuoteExpirationDate);
                sortedQuoteCollection.AddRange(quoteRejected);

                var quoteProposed = result.QuoteCollection.Where(c => c.Status == "QuoteProposed")
                    .OrderBy(c => c.QuoteExpirationDate);
                sortedQuoteCollection.AddRange(quoteProposed);

            }
            else
            {
                // Ascending order on the nullable expiration date puts quotes with no expiration
                // date first.
                var proposedQuotes = result.QuoteCollection.Where(c => c.Status == "QuoteProposed")
                    .OrderBy(c => c.QuoteExpirationDate);
                sortedQuoteCollection.AddRange(proposedQuotes);

                var quoteRequests = result.QuoteCollection.Where(c => c.Status == "QuoteRequested")
                    .OrderByDescending(c => c.OrderDate);
                sortedQuoteCollection.AddRange(quoteRequests);
            }

            // The new list holds only the quotes picked above, so its count can be smaller than
            // that of the loaded collection.
            result.QuoteCollection = sortedQuoteCollection;
            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
