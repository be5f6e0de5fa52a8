/*
 * Adds the full state collection to the website result when GetStates is set. The website service
 * is lazily resolved, so it is built only when needed. States are fetched on each call without
 * caching.
 */
namespace Jalnotec.Websites.Services.Handlers.GetWebsiteHandler
{
    using System;
    using Jalnotec.Core.Context;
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

        public override int Order => 700;

        public override GetWebsiteResult Execute(IUnitOfWork unitOfWork, GetWebsiteParameter parameter, GetWebsiteResult result)
        {
            if (!parameter.GetStates)
            {
                return this.NextHandler.Execute(unitOfWork, parameter, result);
            }

            // Unlike GetState, no StateId filter is set here; a failed call stops the chain with
            // the service's sub-code and message.
            var collection = this.websiteService.Value.GetStateCollection(new GetStateCollectionParameter());
            if (collection.ResultCode != ResultCode.Success)
            {
                return this.CreateErrorServiceResult(result, collection.SubCode, collection.Message);
            }

            result.GetStateCollectionResult = collection;
            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
