/*
 * Handler in the GetWebsite chain that fetches the state collection from the website service when
 * GetStates is set and stores it on the result. Without the flag it passes straight through. On a
 * non-success result code it returns an error result carrying the service's sub-code and message
 * and does not call the next handler. No caching is done here.
 */
namespace Jalnotec.Websites.Services.Handlers.GetWebsiteHandler
{
    using System;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Services;
    using Jalnotec.Core.Services.Handlers;
    using Jalnotec.Websites.Services.Parameters;
    using Jalnotec.Websites.Services.Results;

    [DependencyName("GetStates")]
    public sealed class GetStates : HandlerBase<GetWebsiteParameter, GetWebsiteResult>
    {
        private readonly Lazy<IWebsiteService> websiteService;

        public GetStates(Lazy<IWebsiteService> websiteService)
        {
            this.websiteService = websiteService;
        }

        public override int Order
        {
            get { return 700; }
        }

        public override GetWebsiteResult Execute(IUnitOfWork unitOfWork, GetWebsiteParameter parameter, GetWebsiteResult result)
        {
            if (!parameter.GetStates)
            {
                return this.NextHandler.Execute(unitOfWork, parameter, result);
            }
            // An empty GetStateCollectionParameter is sent, so StateId, CountryId and CountryIds
            // are all null.
            GetStateCollectionResult stateCollectionResult = this.websiteService.Value.GetStateCollection(new GetStateCollectionParameter());
            if (stateCollectionResult.ResultCode != ResultCode.Success)
            {
                // This early return stops the chain, so handlers with higher Order values, such as
                // languages and currencies, are skipped.
                return this.CreateErrorServiceResult<GetWebsiteResult>(result, stateCollectionResult.SubCode, stateCollectionResult.Message);
            }
            result.GetStateCollectionResult = stateCollectionResult;
            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
