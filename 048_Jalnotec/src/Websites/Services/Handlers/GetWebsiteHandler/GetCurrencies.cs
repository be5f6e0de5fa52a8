/*
 * Handler in the GetWebsite chain that attaches the currency collection to the result when the
 * caller sets GetCurrencies. It checks a cache keyed by the current website's id first and calls
 * the website service only on a miss. A successful result is cached for ten minutes. A failed call
 * becomes an error result, skips the rest of the chain and is never cached.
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
        /// <summary>
        /// Lazy like the service, so a request without GetCurrencies touches neither.
        /// </summary>
        private readonly Lazy<ICacheManager> cacheManager;

        public GetCurrencies(Lazy<IWebsiteService> websiteService, Lazy<ICacheManager> cacheManager)
        {
            this.websiteService = websiteService;
            this.cacheManager = cacheManager;
        }

        public override int Order
        {
            get { return 900; }
        }

        public override GetWebsiteResult Execute(IUnitOfWork unitOfWork, GetWebsiteParameter parameter, GetWebsiteResult result)
        {
            if (!parameter.GetCurrencies)
            {
                return this.NextHandler.Execute(unitOfWork, parameter, result);
            }

            // One key per website, so sites never share cached currencies; for example, a site
            // with id X uses CurrencyKey_X.
            var cacheKey = $"CurrencyKey_{SiteContext.Current.WebsiteDto.Id}";

            var getCurrencyCollectionResult = this.cacheManager.Value.Get<GetCurrencyCollectionResult>(cacheKey);
            // Null means nothing is cached under this key, and only then is the service called.
            if (getCurrencyCollectionResult == null)
            {
                getCurrencyCollectionResult = this.websiteService.Value.GetCurrencyCollection(new GetCurrencyCollectionParameter());
                if (getCurrencyCollectionResult.ResultCode != ResultCode.Success)
                {
                    return this.CreateErrorServiceResult<GetWebsiteResult>(result, getCurrencyCollectionResult.SubCode, getCurrencyCollectionResult.Message);
                }

                // Stored only after success; until the ten minutes pass, currency changes for this
                // website are not seen by this handler.
                this.cacheManager.Value.Add(cacheKey, getCurrencyCollectionResult, TimeSpan.FromMinutes(10));
            }

            result.GetCurrencyCollectionResult = getCurrencyCollectionResult;
            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
