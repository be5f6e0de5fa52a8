/*
 * Builds the quote list as a chain of handlers that share one GetQuoteCollectionResult, each
 * handing it on through NextHandler. CreateQuery finds the current salesperson from the signed-in
 * or remembered user profile, fills default statuses and types, and starts the CustomerOrder
 * query. ApplyFiltering narrows that query, and ExecuteQuery runs it once into QuoteCollection.
 * ApplySort then regroups the list in memory by status, and GetSalespersons can add the
 * salesperson list. result.CurrentSalesperson is the shared switch: when it is null, the later
 * steps treat the caller as a customer rather than a salesperson.
 */
namespace Jalnotec.Rfq.Services.Handlers.GetQuoteCollectionHandler
{
    using System;
    using System.Linq;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Services.Handlers;
    using Jalnotec.Data.Entities;
    using Jalnotec.Data.Extensions;
    using Jalnotec.Rfq.Services.Parameters;
    using Jalnotec.Rfq.Services.Results;

    [DependencyName(nameof(GetSalespersons))]
    public sealed class GetSalespersons : HandlerBase<GetQuoteCollectionParameter, GetQuoteCollectionResult>
    {
        public override int Order => 1000;

        public override GetQuoteCollectionResult Execute(IUnitOfWork unitOfWork, GetQuoteCollectionParameter parameter, GetQuoteCollectionResult result)
        {
            // Skips the step when the list was not asked for, or when the caller is not a
            // salesperson; CurrentSalesperson is set by CreateQuery, so it must run before this
            // handler.
            if (!parameter.GetSalespersonList || result.CurrentSalesperson == null)
            {
                return this.NextHandler.Execute(unitOfWork, parameter, result);
            }

            // The current salesperson always goes first, so a built list is never empty.
            result.SalespersonList = new System.Collections.Generic.List<Salesperson>
            {
                result.CurrentSalesperson,
            };

            // Adds only direct reports, whose SalesManagerId equals the current salesperson's Id,
            // and does not recurse: if A manages B and B manages C, A's list is A, B.
            foreach (var salesperson in unitOfWork.GetRepository<Salesperson>().GetTable().Include(s => s.SalesManager).Where(s => s.SalesManagerId == result.CurrentSalesperson.Id))
            {
                result.SalespersonList.Add(salesperson);
            }

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }

    [DependencyName(nameof(CreateQuery))]
    public sealed class CreateQuery : HandlerBase<GetQuoteCollectionParameter, GetQuoteCollectionResult>
    {
        public override int Order => 500;

        public override GetQuoteCollectionResult Execute(IUnitOfWork unitOfWork, GetQuoteCollectionParameter parameter, GetQuoteCollectionResult result)
        {
            // A null profile leaves CurrentSalesperson null, and the later handlers then apply the
            // customer-side filters and sort.
            var userProfile = Core.Context.SiteContext.Current.UserProfileDto ?? Core.Context.SiteContext.Current.RememberedUserProfileDto;
            result.CurrentSalesperson = userProfile != null ? unitOfWork.GetTypedRepository<Data.Repositories.Interfaces.ISalespersonRepository>().GetByUserProfile(userProfile.Id) : null;

            // Defaults apply only when no statuses were passed; a caller-supplied list is kept as
            // given, even for a customer.
            if (parameter.Statuses == null || parameter.Statuses.Count == 0)
            {
                parameter.Statuses = new System.Collections.Generic.List<string> { "QuoteRequested", "QuoteProposed" };
                if (result.CurrentSalesperson != null)
                {
                    // Salespersons also see rejected and created quotes, so an empty list becomes
                    // four statuses for them and stays at two for customers.
                    parameter.Statuses = System.Linq.Enumerable.ToList(System.Linq.Enumerable.Concat(parameter.Statuses, new[] { "QuoteRejected", "QuoteCreated" }));
                }
            }

            if (parameter.Types == null || parameter.Types.Count == 0)
            {
                parameter.Types = new System.Collections.Generic.List<string> { "Job", "Quote" };
            }

            // The query stays composable here: ApplyFiltering adds Where clauses to it, and
            // ExecuteQuery runs it with ToList.
            result.QuotesQuery = unitOfWork.GetRepository<CustomerOrder>().GetTable()
                .Include(m => m.Salesperson)
                .Include(m => m.Customer)
                .Include(m => m.ShipTo.State)
                .WhereContains(q => q.Status, parameter.Statuses)
                .WhereContains(q => q.Type, parameter.Types);

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }

    [DependencyName(nameof(ApplyFiltering))]
    public sealed class ApplyFiltering : HandlerBase<GetQuoteCollectionParameter, GetQuoteCollectionResult>
    {
        public override int Order => 600;

        public override GetQuoteCollectionResult Execute(IUnitOfWork unitOfWork, GetQuoteCollectionParameter parameter, GetQuoteCollectionResult result)
        {
            if (parameter.QuoteNumber.IsBlank() == false)
            {
                // Substring match on the order number, so "123" also matches "Q000123".
                result.QuotesQuery = result.QuotesQuery.Where(q => q.OrderNumber.Contains(parameter.QuoteNumber));
            }

            // A blank or unknown SalesRepNumber gives null here, and the code then falls back to
            // the current salesperson's own quotes.
            var salesperson = parameter.SalesRepNumber.IsBlank() == false ? unitOfWork.GetTypedRepository<Data.Repositories.Interfaces.ISalespersonRepository>().GetBySalespersonNumber(parameter.SalesRepNumber) : null;

            if (salesperson != null)
            {
                result.QuotesQuery = result.QuotesQuery.Where(q => q.SalespersonId == salesperson.Id);
            }
            else if (result.CurrentSalesperson != null)
            {
                // With neither a matched rep number nor a current salesperson, no salesperson
                // filter is applied.
                result.QuotesQuery = result.QuotesQuery.Where(q => q.SalespersonId == result.CurrentSalesperson.Id);
            }

            if (parameter.UserProfileId != System.Guid.Empty)
            {
                result.QuotesQuery = result.QuotesQuery.Where(q => q.PlacedByUserProfileId == parameter.UserProfileId);
            }
            else if (result.CurrentSalesperson == null)
            {
                var userProfile = Core.Context.SiteContext.Current.UserProfileDto ?? Core.Context.SiteContext.Current.RememberedUserProfileDto;
                result.QuotesQuery = result.QuotesQuery.Where(q => q.PlacedByUserProfileId == userProfile.Id);
            }

            if (parameter.CustomerId != System.Guid.Empty)
            {
                result.QuotesQuery = result.QuotesQuery.Where(q => q.CustomerId == parameter.CustomerId);
            }
            else if (result.CurrentSalesperson == null)
            {
                result.QuotesQuery = result.QuotesQuery.Where(q => q.CustomerId == Core.Context.SiteContext.Current.BillTo.Id);
            }

            if (parameter.FromDate.HasValue)
            {
                // Both date bounds compare calendar days and include the end day, so a quote
                // placed late on the ToDate day still matches.
                var fromDate = parameter.FromDate.Value.Date;
                result.QuotesQuery = result.QuotesQuery.Where(q => q.OrderDate.Date >= fromDate);
            }

            if (parameter.ToDate.HasValue)
            {
                var toDate = parameter.ToDate.Value.Date;
                result.QuotesQuery = result.QuotesQuery.Where(q => q.OrderDate.Date <= toDate);
            }

            if (parameter.ExpireFromDate.HasValue)
            {
                var expireFromDate = parameter.ExpireFromDate.Value.Date;
                result.QuotesQuery = result.QuotesQuery.Where(q => q.QuoteExpirationDate.Value.Date >= expireFromDate);
            }
            else
            {
                var now = Common.Providers.DateTimeProvider.Current.Now.Date;
                result.QuotesQuery = result.QuotesQuery.Where(q => q.QuoteExpirationDate >= now || q.QuoteExpirationDate == null);
            }

            if (parameter.ExpireToDate.HasValue)
            {
                var expireToDate = parameter.ExpireToDate.Value.Date;
                // The upper expiration bound is inclusive by day, like the order-date bounds.
                result.QuotesQuery = result.QuotesQuery.Where(q => q.QuoteExpirationDate.Value.Date <= expireToDate);
            }

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }

    [DependencyName(nameof(ExecuteQuery))]
    public sealed class ExecuteQuery : HandlerBase<GetQuoteCollectionParameter, GetQuoteCollectionResult>
    {
        public override int Order => 700;

        public override GetQuoteCollectionResult Execute(IUnitOfWork unitOfWork, GetQuoteCollectionParameter parameter, GetQuoteCollectionResult result)
        {
            // The only database round trip in the chain; later handlers work on this in-memory
            // list.
            result.QuoteCollection = result.QuotesQuery.ToList();

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }

    [DependencyName(nameof(ApplySort))]
    public sealed class ApplySort : HandlerBase<GetQuoteCollectionParameter, GetQuoteCollectionResult>
    {
        public override int Order => 800;

        public override GetQuoteCollectionResult Execute(IUnitOfWork unitOfWork, GetQuoteCollectionParameter parameter, GetQuoteCollectionResult result)
        {
            var sortedCollection = new System.Collections.Generic.List<CustomerOrder>();

            // Salesperson order: created quotes newest first, then requested quotes oldest first,
            // then rejected and then proposed quotes, each sorted by soonest expiration.
            if (result.CurrentSalesperson != null)
            {
                var quoteCreatedCollection = System.Linq.Enumerable.OrderByDescending(System.Linq.Enumerable.Where(result.QuoteCollection, c => c.Status == "QuoteCreated"), c => c.OrderDate);
                sortedCollection.AddRange(quoteCreatedCollection);

                var quoteRequestedCollection = System.Linq.Enumerable.OrderBy(System.Linq.Enumerable.Where(result.QuoteCollection, c => c.Status == "QuoteRequested"), c => c.OrderDate);
                sortedCollection.AddRange(quoteRequestedCollection);

                var quoteRejectedCollection = System.Linq.Enumerable.OrderBy(System.Linq.Enumerable.Where(result.QuoteCollection, c => c.Status == "QuoteRejected"), c => c.QuoteExpirationDate);
                sortedCollection.AddRange(quoteRejectedCollection);

                var quoteProposedCollection = System.Linq.Enumerable.OrderBy(System.Linq.Enumerable.Where(result.QuoteCollection, c => c.Status == "QuoteProposed"), c => c.QuoteExpirationDate);
                sortedCollection.AddRange(quoteProposedCollection);
            }
            else
            {
                // Customer order: proposed quotes by soonest expiration, then requested quotes
                // newest first.
                var quoteProposedCollection = System.Linq.Enumerable.OrderBy(System.Linq.Enumerable.Where(result.QuoteCollection, c => c.Status == "QuoteProposed"), c => c.QuoteExpirationDate);
                sortedCollection.AddRange(quoteProposedCollection);

                var quoteRequestedCollection = System.Linq.Enumerable.OrderByDescending(System.Linq.Enumerable.Where(result.QuoteCollection, c => c.Status == "QuoteRequested"), c => c.OrderDate);
                sortedCollection.AddRange(quoteRequestedCollection);
            }

            // Appends every quote not already placed, such as statuses outside the groups above,
            // in query order. ToList finishes the Except before anything is added back into
            // sortedCollection, which Except reads.
            sortedCollection.AddRange(System.Linq.Enumerable.ToList(System.Linq.Enumerable.Except(result.QuoteCollection, sortedCollection)));

            result.QuoteCollection = sortedCollection;

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
