/*
 * Adds the currency collection to the website result on request, caching it per website for ten
 * minutes. Both the service and the cache manager are lazy, so neither is resolved when
 * GetCurrencies is false.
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

    [DependencyName("GetCurrencies")]
    public sealed class GetCurrencies : HandlerBase<GetWebsiteParameter, GetWebsiteResult>
    {
        private readonly Lazy<IWebsiteService> websiteService;
        private readonly Lazy<ICacheManager> cacheManager;

        public GetCurrencies(Lazy<IWebsiteService> websiteService, Lazy<ICacheManager> cacheManager)
        {
            this.websiteService = websiteService;
            this.cacheManager = cacheManager;
        }

        public override int Order => 900;

        public override GetWebsiteResult Execute(IUnitOfWork unitOfWork, GetWebsiteParameter parameter, GetWebsiteResult result)
        {
            if (!parameter.GetCurrencies)
            {
                return this.NextHandler.Execute(unitOfWork, parameter, result);
            }

            // The key carries the current website id, so each website gets its own cache entry; a
            // null from the cache counts as a miss.
            var cacheKey = $"CurrencyKey_{SiteContext.Current.WebsiteDto.Id}";
            var collection = this.cacheManager.Value.Get<GetCurrencyCollectionResult>(cacheKey);

            if (collection == null)
            {
                collection = this.websiteService.Value.GetCurrencyCollection(new GetCurrencyCollectionParameter());
                // A failed lookup returns before the Add, so errors are not cached and the next
                // request asks the service again.
                if (collection.ResultCode != ResultCode.Success)
                {
                    return this.CreateErrorServiceResult(result, collection.SubCode, collection.Message);
                }

                // Currency changes for this website may not show until this ten-minute entry
                // expires.
                this.cacheManager.Value.Add(cacheKey, collection, TimeSpan.FromMinutes(10));
            }

            result.GetCurrencyCollectionResult = collection;
            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
