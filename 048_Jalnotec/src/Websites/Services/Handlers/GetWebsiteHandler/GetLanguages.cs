/*
 * Handler in the GetWebsite chain that attaches the language collection to the result when
 * GetLanguages is set. It looks in a cache keyed by the current website's id and calls the website
 * service only on a miss. A successful result is stored for ten minutes. A failed call returns an
 * error result with the service's sub-code and message, skips the rest of the chain and is never
 * cached.
 */
namespace Jalnotec.Websites.Services.Handlers.GetWebsiteHandler
{
    using System;
    using Jalnotec.Core.Context;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Interfaces.Plugins.Caching;
    using Jalnotec.Core.Services;
    using Jalnotec.Core.Services.Handlers;
    using Jalnotec.Websites.Services.Parameters;
    using Jalnotec.Websites.Services.Results;

    [DependencyName("GetLanguages")]
    public sealed class GetLanguages : HandlerBase<GetWebsiteParameter, GetWebsiteResult>
    {
        private readonly Lazy<IWebsiteService> websiteService;
        /// <summary>
        /// Both dependencies are Lazy, so neither is resolved when languages are not requested.
        /// </summary>
        private readonly Lazy<ICacheManager> cacheManager;

        public GetLanguages(Lazy<IWebsiteService> websiteService, Lazy<ICacheManager> cacheManager)
        {
            this.websiteService = websiteService;
            this.cacheManager = cacheManager;
        }

        public override int Order
        {
            get { return 800; }
        }

        public override GetWebsiteResult Execute(IUnitOfWork unitOfWork, GetWebsiteParameter parameter, GetWebsiteResult result)
        {
            if (!parameter.GetLanguages)
            {
                return this.NextHandler.Execute(unitOfWork, parameter, result);
            }

            // Keyed per website, for example LanguageKey_X for a site with id X, so each site gets
            // its own cached collection.
            var cacheKey = $"LanguageKey_{SiteContext.Current.WebsiteDto.Id}";

            var getLanguageCollectionResult = this.cacheManager.Value.Get<GetLanguageCollectionResult>(cacheKey);
            // A null read counts as a miss and triggers the service call below.
            if (getLanguageCollectionResult == null)
            {
                getLanguageCollectionResult = this.websiteService.Value.GetLanguageCollection(new GetLanguageCollectionParameter());
                if (getLanguageCollectionResult.ResultCode != ResultCode.Success)
                {
                    return this.CreateErrorServiceResult<GetWebsiteResult>(result, getLanguageCollectionResult.SubCode, getLanguageCollectionResult.Message);
                }

                // The cache is written only on the success path; a failed lookup is retried on the
                // next request rather than cached.
                this.cacheManager.Value.Add(cacheKey, getLanguageCollectionResult, TimeSpan.FromMinutes(10));
            }

            result.GetLanguageCollectionResult = getLanguageCollectionResult;
            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
