/*
 * Narrows the quote query to what the caller asked for or may see. Each step adds a Where to
 * result.QuotesQuery, so conditions combine with AND and nothing runs against the database here;
 * the query has to be filtered before ExecuteQuery turns it into a list. When the caller is not a
 * salesperson, quotes are limited to the current user and bill-to unless a user or customer id is
 * given, and expired quotes are hidden unless an expiration start date is given.
 */
using System;
using System.Data.Entity;
using System.Linq;
using System.Linq.Expressions;
using Jalnotec.Common.Providers;
using Jalnotec.Core.Context;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Repositories.Interfaces;
using Jalnotec.Rfq.Services.Parameters;
using Jalnotec.Rfq.Services.Results;
using Jalnotec.Rfq.Services.Handlers.GetQuoteCollectionHandler;

namespace Jalnotec.Rfq.Services.Handlers.GetQuoteCollectionHandler
{
    [DependencyName(nameof(ApplyFiltering))]
    public sealed class ApplyFiltering : HandlerBase<GetQuoteCollectionParameter, GetQuoteCollectionResult>
    {
        public override int Order => 600;

        public override GetQuoteCollectionResult Execute(IUnitOfWork unitOfWork, GetQuoteCollectionParameter parameter, GetQuoteCollectionResult result)
        {
            if (!parameter.QuoteNumber.IsBlank())
            {
                result.QuotesQuery = result.QuotesQuery.Where(q => q.OrderNumber.Contains(parameter.QuoteNumber));
            }

            // A sales rep number that is blank or matches no salesperson falls back to the current
            // salesperson; with neither, no salesperson filter is applied.
            Salesperson salesperson = !parameter.SalesRepNumber.IsBlank() ? unitOfWork.GetTypedRepository<ISalespersonRepository>().GetBySalespersonNumber(parameter.SalesRepNumber) : null;

            if (salesperson != null)
            {
                result.QuotesQuery = result.QuotesQuery.Where((Expression<Func<CustomerOrder, bool>>) (q => q.SalespersonId == salesperson.Id));
            }
            else if (result.CurrentSalesperson != null)
            {
                result.QuotesQuery = result.QuotesQuery.Where((Expression<Func<CustomerOrder, bool>>) (q => q.SalespersonId == result.CurrentSalesperson.Id));
            }

            if (parameter.UserProfileId != Guid.Empty)
            {
                result.QuotesQuery = result.QuotesQuery.Where(q => q.PlacedByUserProfileId == parameter.UserProfileId);
            }
            else if (result.CurrentSalesperson == null)
            {
                // The signed-in profile is preferred; the remembered profile is used when no one
                // is signed in.
                var userProfileDto = SiteContext.Current.UserProfileDto ?? SiteContext.Current.RememberedUserProfileDto;
                result.QuotesQuery = result.QuotesQuery.Where(q => q.PlacedByUserProfileId == userProfileDto.Id);
            }

            if (parameter.CustomerId != Guid.Empty)
            {
                result.QuotesQuery = result.QuotesQuery.Where((Expression<Func<CustomerOrder, bool>>) (q => q.CustomerId == parameter.CustomerId));
            }
            else if (result.CurrentSalesperson == null)
            {
                result.QuotesQuery = result.QuotesQuery.Where((Expression<Func<CustomerOrder, bool>>) (q => q.CustomerId == SiteContext.Current.BillTo.Id));
            }

            if (parameter.FromDate.HasValue)
            {
                // Dates are compared by day only: a FromDate at 15:30 becomes midnight, and
                // TruncateTime drops the order's time, so an order placed at 09:00 that day still
                // matches. Both ends of the range are inclusive.
                var fromDate = parameter.FromDate.Value.Date;
                result.QuotesQuery = result.QuotesQuery.Where(q => DbFunctions.TruncateTime(q.OrderDate) >= fromDate);
            }

            if (parameter.ToDate.HasValue)
            {
                var toDate = parameter.ToDate.Value.Date;
                result.QuotesQuery = result.QuotesQuery.Where(q => DbFunctions.TruncateTime(q.OrderDate) <= toDate);
            }

            if (parameter.ExpireFromDate.HasValue)
            {
                var expireFromDate = parameter.ExpireFromDate.Value.Date;
                result.QuotesQuery = result.QuotesQuery.Where(q => DbFunctions.TruncateTime(q.QuoteExpirationDate.Value) >= expireFromDate);
            }
            else
            {
                // Used when no expiration start is given: QuoteExpirationDate is not truncated, so
                // a quote expiring at any time today is still kept, as are quotes with no
                // expiration date.
                var now = DateTimeProvider.Current.Now.Date;
                result.QuotesQuery = result.QuotesQuery.Where(q => q.QuoteExpirationDate >= now || q.QuoteExpirationDate == null);
            }

            // Applies whether or not ExpireFromDate was given, so together with the default above
            // it keeps quotes expiring between today and ExpireToDate.
            if (parameter.ExpireToDate.HasValue)
            {
                var expireToDate = parameter.ExpireToDate.Value.Date;
                result.QuotesQuery = result.QuotesQuery.Where(q => DbFunctions.TruncateTime(q.QuoteExpirationDate.Value) <= expireToDate);
            }

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
