/*
 * Gets prices from the real-time pricing engine for a dictionary of price parameters and returns
 * them under the caller's Guid keys. A cache entry for each website acts as a circuit breaker.
 * After the engine is cancelled or times out, every call for that website fails fast with
 * ServiceDown until the entry expires after RetryMinutes. Product and price visibility for the
 * website are checked before the engine is called. Only a non-empty priced result reaches
 * NextHandler. Each error path returns at once without calling it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Jalnotec.Catalog.Services.Handlers.Helpers;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Interfaces.Plugins.Caching;
using Jalnotec.Core.Plugins.Pricing;
using Jalnotec.Core.Providers;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.RealTimePricing.Engines;
using Jalnotec.RealTimePricing.SystemSettings;

namespace Jalnotec.RealTimePricing.Services.Handlers
{
    [DependencyName("GetRealTimePricingHandler")]
    public class GetRealTimePricingHandler : HandlerBase<GetRealTimePricingParameter, GetRealTimePricingResult>
    {
        protected readonly ICacheManager CacheManager;
        protected readonly IGetProductHandlerHelper GetProductHandlerHelper;
        protected readonly RealTimePricingSettings RealTimePricingSettings;
        protected readonly IRealTimePricingEngine RealTimePricingEngine;

        public GetRealTimePricingHandler(
            IRealTimePricingEngine realTimePricingEngine, 
            IGetProductHandlerHelper getProductHandlerHelper,
            ICacheManager cacheManager,
            RealTimePricingSettings realTimePricingSettings)
        {
            RealTimePricingEngine = realTimePricingEngine;
            GetProductHandlerHelper = getProductHandlerHelper;
            CacheManager = cacheManager;
            RealTimePricingSettings = realTimePricingSettings;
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
            string cachekey = GetCacheKey();
            // A cached entry means an earlier call for this website timed out inside the retry
            // window, so the engine is not called again.
            if (CacheManager.Contains(cachekey))
            {
                return CreateErrorServiceResult(
                    result,
                    SubCode.RealTimePricingServiceDown,
                    MessageProvider.Current.RealTimePricing_ServiceDown);
            }

            if (!GetProductHandlerHelper.CurrentWebSiteCanSeeProducts(unitOfWork) || !GetProductHandlerHelper.CurrentWebsiteCanSeePrice(unitOfWork))
            {
                return CreateErrorServiceResult(
                    result,
                    SubCode.NoRecordFound,
                    null);
            }

            // The default returns the input unchanged, so every parameter is sent to the engine
            // unless a subclass filters them.
            var displayablePriceParameters = GetDisplayablePriceParameters(unitOfWork, parameter.ProductPriceParameters);

            if (displayablePriceParameters.Any())
            {
                Dictionary<Guid, ProductPriceDto> productPriceDisplayable = new Dictionary<Guid, ProductPriceDto>();
                try
                {
                    foreach (var productPriceResult in RealTimePricingEngine.GetPricingResultsForProductList(displayablePriceParameters))
                    {
                        ProductPriceDto priceForDisplay = GetProductHandlerHelper.MapPricingServiceResultToProductPriceDto(productPriceResult.Value);
                        // Guid.Parse throws FormatException if the engine's ProductId is not a
                        // Guid, and the catch below does not handle that.
                        priceForDisplay.ProductId = Guid.Parse(productPriceResult.Key.ProductId);
                        // This maps the engine's key back to the caller's Guid by matching the
                        // parameter value. First throws if no value matches. If two caller keys
                        // hold an equal parameter, both resolve to the first key, and the Add
                        // below then throws on the duplicate key.
                        Guid key = parameter.ProductPriceParameters.First(o => o.Value == productPriceResult.Key).Key;
                        productPriceDisplayable.Add(key, priceForDisplay);
                    }

                    // This is assigned only after the whole loop succeeds, so a cancellation
                    // part-way leaves RealTimePricingResults unset.
                    result.RealTimePricingResults = productPriceDisplayable;
                    if (!productPriceDisplayable.Any())
                    {
                        return CreateErrorServiceResult(
                            result, 
                            SubCode.RealTimePricingNoProductsFound,
                            MessageProvider.Current.RealTimePricing_NoProductsFound);
                    }
                }
                catch (OperationCanceledException)
                {
                    // With RetryMinutes set to 5, the entry expires five minutes after this
                    // timeout, and the check at the top then lets calls reach the engine again.
                    TimeSpan expiration = TimeSpan.FromMinutes(RealTimePricingSettings.RetryMinutes);
                    CacheManager.Add(cachekey, "Real time pricing unavailable", expiration);
                    return CreateErrorServiceResult(
                        result,
                        SubCode.RealTimePricingServiceDown,
                        MessageProvider.Current.RealTimePricing_ServiceTimedOut);
                }
            }
            else
            {
                return CreateErrorServiceResult(
                    result,
                    SubCode.RealTimePricingNoProductsFound,
                    MessageProvider.Current.RealTimePricing_NoProductsFound);
            }

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }

        protected virtual string GetCacheKey()
        {
            // The key includes the current website's Id, so an outage recorded for one website
            // does not block pricing on another.
            return $"RealTimePricingDown_{Core.Context.SiteContext.Current.WebsiteDto.Id}";
        }

        /// <summary>
        /// This is an override point for dropping parameters that should not be priced. An empty
        /// return leads to the NoProductsFound error.
        /// </summary>
        protected virtual IDictionary<Guid, ProductPriceParameter> GetDisplayablePriceParameters(IUnitOfWork unitOfWork, IDictionary<Guid, ProductPriceParameter> productPriceParameters)
        {
            return productPriceParameters;
        }
    }
}
