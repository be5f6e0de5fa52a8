/*
 * Lists the active countries linked to the current website, sorted by name, and when the parameter
 * asks for states, fills each country's state collection by running the state-collection handler
 * once per country. A failure from that handler ends the loop and turns the whole result into an
 * error carrying its sub code and message; otherwise the result goes on to the next handler.
 */
namespace Jalnotec.Websites.Services.Handlers
{
    using System.Linq;
    using Jalnotec.Core.Context;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Services;
    using Jalnotec.Core.Services.Handlers;
    using Jalnotec.Data.Entities;
    using Jalnotec.Websites.Services.Parameters;
    using Jalnotec.Websites.Services.Results;

    [DependencyName("GetCountryCollectionHandler")]
    public class GetCountryCollectionHandler : HandlerBase<GetCountryCollectionParameter, GetCountryCollectionResult>
    {
        protected readonly IHandlerFactory HandlerFactory;

        public GetCountryCollectionHandler(IHandlerFactory handlerFactory)
        {
            this.HandlerFactory = handlerFactory;
        }

        public override int Order =>
            500;

        public override GetCountryCollectionResult Execute(
            IUnitOfWork unitOfWork,
            GetCountryCollectionParameter parameter,
            GetCountryCollectionResult result)
        {
            System.Guid webSiteId = SiteContext.Current.WebsiteDto.Id;
            // ToList materializes the query so the loop below walks a fixed list; each entry
            // starts with only its Country set.
            result.GetCountryResults = (from c in unitOfWork.GetRepository<Country>().GetTable()
                where c.Websites.Any(y => y.Id == webSiteId) && c.IsActive
                orderby c.Name
                select new GetCountryResult {Country = c}).ToList();
            if (parameter.GetStates)
            {
                // Resolved once before the loop and reused for every country.
                IHandler<GetStateCollectionParameter, GetStateCollectionResult> handler = this.HandlerFactory.GetHandler<IHandler<GetStateCollectionParameter, GetStateCollectionResult>>();
                foreach (GetCountryResult getCountryResult in result.GetCountryResults)
                {
                    // A new parameter and a new result per call keep each country's state data
                    // separate.
                    getCountryResult.GetStateCollectionResult = handler.Execute(unitOfWork, new GetStateCollectionParameter {CountryId = new System.Guid?(getCountryResult.Country.Id)}, new GetStateCollectionResult());
                    // Countries before the failing one keep their state results, but NextHandler
                    // is not reached.
                    if (getCountryResult.GetStateCollectionResult.ResultCode != ResultCode.Success)
                        return this.CreateErrorServiceResult(result, getCountryResult.GetStateCollectionResult.SubCode, getCountryResult.GetStateCollectionResult.Message);
                }
            }
            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
