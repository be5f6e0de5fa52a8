/*
 * Composes the job quote query over customer orders: accepted jobs for the current bill-to
 * customer that have not expired, ordered by expiration date. It then narrows them to the
 * salesperson's own or managed quotes, or, for other users, to quotes they placed. The query is
 * only composed here; CreateGetJobQuoteResults runs it.
 */
using System.Linq;
using Jalnotec.Common.Extensions;
using Jalnotec.Common.Providers;
using Jalnotec.Core.Context;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Extensions;
using Jalnotec.Data.Repositories.Interfaces;
using Jalnotec.JobQuote.Services.Parameters;
using Jalnotec.JobQuote.Services.Results;

namespace Jalnotec.JobQuote.Services.Handlers.GetJobQuoteCollectionHandler
{
    [DependencyName("CreateQuery")]
    public sealed class CreateQuery : HandlerBase<GetJobQuoteCollectionParameter, GetJobQuoteCollectionResult>
    {
        public override int Order => 600;

        public override GetJobQuoteCollectionResult Execute(IUnitOfWork unitOfWork, GetJobQuoteCollectionParameter parameter, GetJobQuoteCollectionResult result)
        {
            // Comparing against the date at midnight keeps quotes that expire today. With today
            // the 10th, an expiration of 10th 00:00 passes, while 9th 15:00 is dropped.
            var today = DateTimeProvider.Current.Now.Date;
            var query = unitOfWork.GetRepository<CustomerOrder>().GetTable()
                        .Include(o => o.Salesperson)
                        .ThenInclude(s => s.SalesManager)
                        .Include(o => o.Customer)
                        .Include(o => o.ShipTo.State)
                        .Include(o => o.ShipVia.Carrier)
                        .Where(o => o.Status == "JobAccepted" && o.Type == "Job" && o.CustomerId == SiteContext.Current.BillTo.Id);

            result.JobQuotesQuery = query.Where(o => o.QuoteExpirationDate >= today || o.QuoteExpirationDate == null)
                .OrderBy(o => o.QuoteExpirationDate);

            // The remembered profile is used when UserProfileDto is null. One of the two must be
            // set, because its Id and UserName are read below.
            var userProfileDto = SiteContext.Current.UserProfileDto ?? SiteContext.Current.RememberedUserProfileDto;

            var currentSalesperson = unitOfWork.GetTypedRepository<ISalespersonRepository>().GetByUserProfile(userProfileDto.Id);
            // A salesperson sees orders assigned to them or to salespeople they manage, and
            // unassigned orders are excluded. Any other user sees only the orders placed under
            // their user name.
            result.JobQuotesQuery = currentSalesperson != null
                ? result.JobQuotesQuery.Where(o => o.SalespersonId != null && (o.SalespersonId == currentSalesperson.Id || o.Salesperson.SalesManagerId == currentSalesperson.Id))
                : result.JobQuotesQuery.Where(o => o.PlacedByUserName == userProfileDto.UserName);

            return NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
