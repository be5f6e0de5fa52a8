/*
 * First pipeline step, with Order 500, that refuses real-time pricing when the service is marked
 * down for this website or when the current customer may not see products and prices. Otherwise it
 * passes control on unchanged.
 */
using Jalnotec.Catalog.Services;
using Jalnotec.Catalog.Services.Results;
using Jalnotec.Core.Context;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Plugins.Pricing;
using Jalnotec.Core.Interfaces.Plugins.Caching;
using Jalnotec.Core.Providers;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Core.Interfaces.Dependency;

namespace Jalnotec.RealTimePricing.Services.Handlers.GetRealtimePricingHandler
{
    [DependencyName("ValidateContext")]
    public sealed class ValidateContext : HandlerBase<GetRealTimePricingParameter, GetRealTimePricingResult>
    {
        private readonly ICacheManager cacheManager;
        private readonly IProductService productService;

        public ValidateContext(ICacheManager cacheManager, IProductService productService)
        {
            this.cacheManager = cacheManager;
            this.productService = productService;
        }

        /// <summary>
        /// One key per website. GetPricingResults writes an entry under this key after a timeout,
        /// and its presence alone blocks pricing here.
        /// </summary>
        public static string GetCacheKey()
        {
            return string.Format("RealTimePricingDown_{0}", SiteContext.Current.WebsiteDto.Id);
        }

        public override int Order => 500;

        public override GetRealTimePricingResult Execute(IUnitOfWork unitOfWork, GetRealTimePricingParameter parameter, GetRealTimePricingResult result)
        {
            var cacheKey = GetCacheKey();

            // Only whether the entry exists is checked. Its value is ignored, and the block lasts
            // until the cache expires the entry.
            if (this.cacheManager.Contains(cacheKey))
            {
                return this.CreateErrorServiceResult(result, SubCode.RealTimePricingServiceUnavailable, MessageProvider.Current.RealTimePricing_ServiceDown);
            }

            var getProductSettingsResult = this.productService.GetSettings(new GetSettingsParameter());
            if (getProductSettingsResult.ResultCode != ResultCode.Success)
            {
                // A settings lookup that does not succeed passes its own subcode and message
                // through unchanged.
                return this.CreateErrorServiceResult(result, getProductSettingsResult.SubCode, getProductSettingsResult.Message);
            }

            // Both permissions are required. Missing either one fails with no message text.
            if (!getProductSettingsResult.CanSeeProducts || !getProductSettingsResult.CanSeePrices)
            {
                return this.CreateErrorServiceResult(result, SubCode.RealTimePricingInvalidCustomerPermissions, null);
            }

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
