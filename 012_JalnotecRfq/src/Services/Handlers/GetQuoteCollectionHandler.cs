/*
 * Builds one page of quote orders for the signed-in user, ordered by status. It first works out
 * the signed-in salesperson, if any, and an optionally requested salesperson. It then fills in
 * default statuses and types and narrows the CustomerOrder query by quote number, salesperson,
 * placing user, customer, order date and expiration date. The matching rows are loaded into memory
 * and grouped by status in a fixed sequence. The requested page is then cut, and the result is
 * handed to NextHandler. Whether the user is a salesperson decides the default statuses, the
 * ownership filters and the sort order.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using Jalnotec.Common.Providers;
using Jalnotec.Core.Context;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Core.SystemSetting.Groups.SiteConfigurations;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Extensions;
using Jalnotec.Data.Repositories.Interfaces;
using Jalnotec.Rfq.Services.Parameters;
using Jalnotec.Rfq.Services.Results;

namespace Jalnotec.Rfq.Services.Handlers
{
    [DependencyName("GetQuoteCollectionHandler")]
    public class GetQuoteCollectionHandler : HandlerBase<GetQuoteCollectionParameter, GetQuoteCollectionResult>
    {
        #region Constructors

        public GetQuoteCollectionHandler(StorefrontApiSettings storefrontApiSettings)
        {
            StorefrontApiSettings = storefrontApiSettings;
        }

        #endregion

        #region Properties

        public override int Order => 500;

        protected readonly StorefrontApiSettings StorefrontApiSettings;

        #endregion

        #region Methods

        public override GetQuoteCollectionResult Execute(IUnitOfWork unitOfWork, GetQuoteCollectionParameter parameter, GetQuoteCollectionResult result)
        {
            var salesRepRepo = unitOfWork.GetTypedRepository<ISalespersonRepository>();
            // Null when nobody is signed in; a non-null value switches every later branch to
            // salesperson behaviour.
            var currentSalesRep = SiteContext.Current.UserProfile != null ? salesRepRepo.GetByUserProfile(SiteContext.Current.UserProfile.Id) : null;
            var salesRep = !parameter.SalesRepNumber.IsBlank() ? salesRepRepo.GetBySalespersonNumber(parameter.SalesRepNumber) : null;

            result.DefaultPageSize = StorefrontApiSettings.DefaultPageSize;
            // A PageSize that is null, zero or negative falls back to the configured default, and
            // a missing Page means the first page.
            result.PageSize = parameter.PageSize > 0 ? parameter.PageSize.Value : result.DefaultPageSize;
            result.Page = parameter.Page ?? 1;

            // The defaults are written back into the parameter, so later handlers see them.
            // Salespeople also get rejected and created quotes, while everyone else sees only
            // requested and proposed ones.
            if (parameter.Statuses == null || parameter.Statuses.Count == 0)
            {
                if (currentSalesRep != null)
                {
                    parameter.Statuses = new List<string>
                    {
                        "QuoteRequested",
                        "QuoteRejected",
                        "QuoteProposed",
                        "QuoteCreated",
                    };
                }
                else
                {
                    parameter.Statuses = new List<string>
                    {
                        "QuoteRequested",
                        "QuoteProposed",
                    };
                }
            }

            if (parameter.Types == null || parameter.Types.Count == 0)
            {
                parameter.Types = new List<string>
                {
                    "Job",
                    "Quote"
                };
            }

            // Salesperson, Customer and ShipTo.State are loaded together with each order. Status
            // and type filters apply before any optional filter.
            IQueryable<CustomerOrder> orders = unitOfWork.GetRepository<CustomerOrder>().GetTable().Expand(m => m.Salesperson).Expand(m => m.Customer).Expand(m => m.ShipTo.State).WhereContains(q => q.Status, parameter.Statuses).Where(q => parameter.Types.Contains(q.Type));

            if (!parameter.QuoteNumber.IsBlank())
            {
                orders = orders.Where(q => q.OrderNumber.Contains(parameter.QuoteNumber));
            }

            // An explicit SalesRepNumber takes precedence. If that number matches no salesperson,
            // the signed-in salesperson is used instead.
            if (salesRep != null)
            {
                orders = orders.Where(q => q.SalespersonId == salesRep.Id);
            }
            else if (currentSalesRep != null)
            {
                orders = orders.Where(q => q.SalespersonId == currentSalesRep.Id);
            }

            // Because && binds tighter than ||, this is true when a UserProfileId is given, or
            // when a non-salesperson gives none. A salesperson who gives no id is not limited by
            // who placed the order.
            if (currentSalesRep == null && parameter.UserProfileId == Guid.Empty || parameter.UserProfileId != Guid.Empty)
            {
                // An empty id is replaced by the signed-in profile's Id.
                Guid userProfileId = parameter.UserProfileId == Guid.Empty ? SiteContext.Current.UserProfile.Id : parameter.UserProfileId;
                orders = orders.Where(q => q.PlacedByUserProfileId == userProfileId);
            }

            orders = parameter.CustomerId != Guid.Empty ? orders.Where(q => q.CustomerId == parameter.CustomerId) : orders;

            // A non-salesperson with no CustomerId only sees orders of the current BillTo.
            orders = currentSalesRep == null && parameter.CustomerId == Guid.Empty ? orders.Where(q => q.CustomerId == SiteContext.Current.BillTo.Id) : orders;

            if (parameter.FromDate.HasValue)
            {
                var fromDate = parameter.FromDate.Value.Date;
                // TruncateTime compares dates only, so both bounds are inclusive of whole days. An
                // order late on the ToDate day still matches.
                orders = orders.Where(q => DbFunctions.TruncateTime(q.OrderDate) >= fromDate);
            }

            if (parameter.ToDate.HasValue)
            {
                var toDate = parameter.ToDate.Value.Date;
                orders = orders.Where(q => DbFunctions.TruncateTime(q.OrderDate) <= toDate);
            }

            if (parameter.ExpireFromDate.HasValue)
            {
                var expireFromDate = parameter.ExpireFromDate.Value.Date;
                orders = orders.Where(q =>
                    DbFunctions.TruncateTime(q.QuoteExpirationDate.Value) >= expireFromDate);
            }
            else
            {
                // Without ExpireFromDate, quotes that expired before today are hidden, and quotes
                // with no expiration date are kept.
                var now = DateTimeProvider.Current.Now.Date;
                orders = orders.Where(q => q.QuoteExpirationDate >= now || q.QuoteExpirationDate == null);
            }

            if (parameter.ExpireToDate.HasValue)
            {
                var expireToDate = parameter.ExpireToDate.Value.Date;
                orders = orders.Where(q => DbFunctions.TruncateTime(q.QuoteExpirationDate.Value) <= expireToDate);
            }

            var sortedOrders = new List<CustomerOrder>();
            // The database query runs here. All sorting and paging below happen in memory over the
            // full filtered set.
            var filteredOrders = orders.ToList();

            if (currentSalesRep != null)
            {
                // Salesperson order: created quotes newest first, then requested quotes oldest
                // first, then rejected and proposed quotes by soonest expiry.
                var quoteRequested = filteredOrders.Where(c => c.Status == "QuoteRequested").OrderBy(c => c.OrderDate);
                var quoteRejected = filteredOrders.Where(c => c.Status == "QuoteRejected").OrderBy(c => c.QuoteExpirationDate);
                var quoteProposed = filteredOrders.Where(c => c.Status == "QuoteProposed").OrderBy(c => c.QuoteExpirationDate);
                var quoteCreated = filteredOrders.Where(c => c.Status == "QuoteCreated").OrderByDescending(c => c.OrderDate);

                sortedOrders.AddRange(quoteCreated);
                sortedOrders.AddRange(quoteRequested);
                sortedOrders.AddRange(quoteRejected);
                sortedOrders.AddRange(quoteProposed);

                // The list holds the current salesperson followed by every salesperson whose
                // SalesManagerId points to them.
                if (parameter.GetSalespersonList)
                {
                    result.SalespersonList = new List<Salesperson>
                    {
                        currentSalesRep
                    };

                    foreach (var item in unitOfWork.GetRepository<Salesperson>().GetTable().Expand(s => s.SalesManager).Where(s => s.SalesManagerId == currentSalesRep.Id))
                    {
                        result.SalespersonList.Add(item);
                    }
                }
            }
            else
            {
                // Customer order: proposed quotes by soonest expiry, then requested quotes newest
                // first.
                var quoteProposed = filteredOrders.Where(c => c.Status == "QuoteProposed").OrderBy(c => c.QuoteExpirationDate);
                var quoteRequested = filteredOrders.Where(c => c.Status == "QuoteRequested").OrderByDescending(c => c.OrderDate);

                sortedOrders.AddRange(quoteProposed);
                sortedOrders.AddRange(quoteRequested);
            }

            // Rows whose status fits none of the groups, such as caller-supplied statuses, are
            // appended in query order, so none are lost from the count.
            sortedOrders.AddRange(filteredOrders.Except(sortedOrders).ToList());

            // With Page 3 and PageSize 20, this skips 40 rows and takes the next 20. TotalCount
            // counts every sorted row, not just the page.
            result.Quotes = sortedOrders.Skip((result.Page - 1) * result.PageSize).Take(result.PageSize).ToList();
            result.TotalCount = sortedOrders.Count;

            // The populated result is passed on, so later handlers can adjust or extend it.
            return NextHandler.Execute(unitOfWork, parameter, result);
        }

        #endregion
    }
}
