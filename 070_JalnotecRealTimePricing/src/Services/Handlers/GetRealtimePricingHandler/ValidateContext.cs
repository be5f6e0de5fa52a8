/*
 * Gatekeeper handler for real-time pricing that stops the chain in three cases: the website's
 * outage flag is cached, product settings cannot be loaded, or the user may not see products or
 * prices. Otherwise the next handler runs. The flag key comes from GetCacheKey, which
 * GetPricingResults also uses when it records a timeout.
 */
using Jalnotec.Catalog.Services;
using Jalnotec.Catalog.Services.Results;
using Jalnotec.Core.Context;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Interfaces.Plugins.Caching;
using Jalnotec.Core.Plugins.Pricing;
using Jalnotec.Core.Providers;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;
using System;

namespace Jalnotec.RealTimePricing.Services.Handlers.GetRealtimePricingHandler
{
    [DependencyName("ValidateContext")]
    public sealed class ValidateContext : HandlerBase<GetRealTimePricingParameter, GetRealTimePricingResult>
    {
        private readonly ICacheManager _cacheManager;
        private readonly IProductService _productService;

        /// <summary>
        /// There is one key per website id, so an outage flag on one website does not block
        /// another. It reads SiteContext.Current.WebsiteDto, so a website must be in context.
        /// </summary>
        public static string GetCacheKey()
        {
            return string.Format("RealTimePricingDown_{0}", SiteContext.Current.WebsiteDto.Id);
        }

        public ValidateContext(ICacheManager cacheManager, IProductService productService)
        {
            this._cacheManager = cacheManager;
            this._productService = productService;
        }

        public override int Order
        {
            get
            {
                return 500;
            }
        }

        public override GetRealTimePricingResult Execute(
          IUnitOfWork unitOfWork,
          GetRealTimePricingParameter parameter,
          GetRealTimePricingResult result)
        {
            string cacheKey = GetRealtimePricingHandler.ValidateContext.GetCacheKey();
            if (this._cacheManager.Contains(cacheKey))
                return this.CreateErrorServiceResult<GetRealTimePricingResult>(result, SubCode.RealTimePricingTimedOut, MessageProvider.Current.RealTimePricing_ServiceDown);
            GetProductSettingsResult settings = this._productService.GetSettings(new GetSettingsParameter());
            // A failed settings call passes its own sub-code and message through unchanged.
            if (settings.ResultCode != ResultCode.Success)
                return this.CreateErrorServiceResult<GetRealTimePricingResult>(result, settings.SubCode, settings.Message);
            // Both visibility flags must be true; if either is false, the result is Forbidden with
            // no message.
            return !settings.CanSeeProducts || !settings.CanSeePrices ? this.CreateErrorServiceResult<GetRealTimePricingResult>(result, SubCode.Forbidden, null) : this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
