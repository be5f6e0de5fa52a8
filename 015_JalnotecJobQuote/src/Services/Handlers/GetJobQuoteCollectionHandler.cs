/*
 * Lists the accepted job quotes ("JobAccepted" status, "Job" type) that the signed-in user may see
 * for the current bill-to customer, earliest expiration first, and stores them on the result
 * before handing control to the next handler in the chain. Which quotes are visible depends on
 * whether the user profile maps to a salesperson: a salesperson sees quotes assigned to them or to
 * salespersons they manage, while any other user sees only quotes they placed.
 */
namespace Jalnotec.JobQuote.Services.Handlers
{
    using System.Linq;

    using Jalnotec.Core.Context;
    using Jalnotec.Core.Extensions;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Services.Handlers;
    using Jalnotec.Data.Entities;
    using Jalnotec.Data.Extensions;
    using Jalnotec.Data.Repositories.Interfaces;
    using Jalnotec.JobQuote.Services.Parameters;
    using Jalnotec.JobQuote.Services.Results;
    using Jalnotec.Rfq.Services;

    [DependencyName("GetJobQuoteCollectionHandler")]
    public class GetJobQuoteCollectionHandler : HandlerBase<GetJobQuoteCollectionParameter, GetJobQuoteCollectionResult>
    {
        protected readonly IQuoteService QuoteService;

        public GetJobQuoteCollectionHandler(IQuoteService quoteService)
        {
            this.QuoteService = quoteService;
        }

        public override int Order
        {
            get
            {
                return 500;
            }
        }

        public override GetJobQuoteCollectionResult Execute(IUnitOfWork unitOfWork, GetJobQuoteCollectionParameter parameter, GetJobQuoteCollectionResult result)
        {
            var userProfile = SiteContext.Current.UserProfile;
            var salespersonRepository = unitOfWork.GetTypedRepository<ISalespersonRepository>();
            Salesperson currentSalesperson = null;
            if (userProfile != null)
            {
                currentSalesperson = salespersonRepository.GetByUserProfile(userProfile.Id);
            }

            // The base query selects job-type orders in accepted status, and the Expand calls name
            // the related salesperson manager, customer, ship-to state and ship-via carrier paths
            // for that query.
            var jobQuoteQuery = unitOfWork.GetRepository<CustomerOrder>().GetTable().Expand(m => m.Salesperson.SalesManager)
                .Expand(m => m.Customer).Expand(m => m.ShipTo.State).Expand(m => m.ShipVia).Expand(m => m.ShipVia.Carrier)
                .Where(q => q.Status == "JobAccepted" && q.Type == "Job");

            if (currentSalesperson != null)
            {
                // Quotes with no salesperson are excluded, and the manager clause lets a sales
                // manager see quotes owned by the salespersons reporting to them.
                jobQuoteQuery = jobQuoteQuery.Where(q => q.SalespersonId != null && (q.SalespersonId == currentSalesperson.Id || (q.Salesperson.SalesManager != null && q.Salesperson.SalesManager.Id == currentSalesperson.Id)));
            }
            else
            {
                // Users without a matching salesperson record are limited to quotes whose
                // PlacedByUserName equals their own user name.
                var currentUser = SiteContext.Current.UserProfile.UserName;
                jobQuoteQuery = jobQuoteQuery.Where(q => q.PlacedByUserName == currentUser);

            }

            // The bill-to filter applies in both branches, so even a manager sees only quotes for
            // the current customer.
            jobQuoteQuery =
                jobQuoteQuery.Where(q => q.CustomerId == SiteContext.Current.BillTo.Id).OrderBy(
                    c => c.QuoteExpirationDate);
            // The query runs here, and the materialized list is what later handlers receive.
            result.JobQuotes = jobQuoteQuery.ToList();
            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
