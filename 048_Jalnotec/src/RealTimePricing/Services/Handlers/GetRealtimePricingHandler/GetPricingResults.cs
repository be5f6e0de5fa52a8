/*
 * Pipeline step with Order 700 that asks the real-time pricing engine for prices and turns them
 * into ProductPriceDto entries keyed by request id. If the batch call returns nothing, it retries
 * each product on its own. A timeout writes a "pricing down" marker under ValidateContext's cache
 * key, which makes ValidateContext reject requests until the marker expires. Products left without
 * a price get a placeholder that shows the load-failed message.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Jalnotec.Common.Logging;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Plugins.Inventory;
using Jalnotec.Core.Plugins.Pricing;
using Jalnotec.Core.Interfaces.Localization;
using Jalnotec.Core.Interfaces.Plugins.Caching;
using Jalnotec.Core.Interfaces.Plugins.Pricing;
using Jalnotec.Core.Providers;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.RealTimePricing.Engines;
using Jalnotec.RealTimePricing.SystemSettings;

namespace Jalnotec.RealTimePricing.Services.Handlers.GetRealtimePricingHandler
{
    [DependencyName("GetPricingResults")]
    public sealed class GetPricingResults : HandlerBase<GetRealTimePricingParameter, GetRealTimePricingResult>
    {
        private readonly ICacheManager cacheManager;
        private readonly ITranslationLocalizer translationLocalizer;
        private readonly IRealTimePricingEngine realTimePricingEngine;
        /// <summary>
        /// Only RetryMinutes is read here, as the lifetime of the "pricing down" marker.
        /// </summary>
        private readonly RealTimePricingSettings realTimePricingSettings;

        public GetPricingResults(ICacheManager cacheManager, ITranslationLocalizer translationLocalizer, IRealTimePricingEngine realTimePricingEngine, RealTimePricingSettings realTimePricingSettings)
        {
            this.cacheManager = cacheManager;
            this.translationLocalizer = translationLocalizer;
            this.realTimePricingEngine = realTimePricingEngine;
            this.realTimePricingSettings = realTimePricingSettings;
        }

        public override int Order => 700;

        public override GetRealTimePricingResult Execute(IUnitOfWork unitOfWork, GetRealTimePricingParameter parameter, GetRealTimePricingResult result)
        {
            try
            {
                // Results are keyed by ProductPriceParameter, not by request id. ToDictionary
                // throws on a duplicate key, and the outer catch turns that into a
                // RealTimePriceError.
                var pricingServiceResults = this.realTimePricingEngine.GetPricingResultsForProductList(result.DisplayableProductPriceParameters).ToDictionary(item => item.Key, item => item.Value);

                // Fallback path. Sending each product in its own one-entry dictionary means one
                // failing product cannot empty the whole result.
                if (!pricingServiceResults.Any())
                {
                    foreach (var item in result.DisplayableProductPriceParameters)
                    {
                        try
                        {
                            var dictionary = new Dictionary<Guid, ProductPriceParameter>
                            {
                                { item.Key, item.Value }
                            };

                            var pricingResults = this.realTimePricingEngine.GetPricingResultsForProductList(dictionary);

                            // A product the engine does not return is skipped here.
                            // ProcessGetPricingResults later gives it a failed placeholder.
                            if (!pricingResults.TryGetValue(item.Value, out var pricingServiceResult))
                            {
                                continue;
                            }

                            pricingServiceResults.Add(item.Value, pricingServiceResult);
                        }
                        catch (Exception ex)
                        {
                            // This catches every exception, including OperationCanceledException.
                            // A timeout during the fallback is therefore only logged and does not
                            // set the "pricing down" marker.
                            LogHelper.For(this).Error(ex.Message, ex);
                        }
                    }
                }

                // Reached when the batch call and every single-product retry returned nothing.
                if (!pricingServiceResults.Any())
                {
                    return this.CreateErrorServiceResult(result, SubCode.RealTimePriceNoProductsFound, MessageProvider.Current.RealTimePricing_NoProductsFound);
                }

                this.ProcessGetPricingResults(parameter, result, pricingServiceResults);
            }
            catch (OperationCanceledException)
            {
                // For example, with RetryMinutes = 5, ValidateContext fails every request for this
                // website for five minutes without calling the engine.
                this.cacheManager.Add(ValidateContext.GetCacheKey(), "Real time pricing unavailable", TimeSpan.FromMinutes(this.realTimePricingSettings.RetryMinutes));
                LogHelper.For(this).Error(MessageProvider.Current.RealTimePricing_ServiceTimedOut);
                return this.CreateErrorServiceResult(result, SubCode.RealTimePricingServiceUnavailable, MessageProvider.Current.RealTimePricing_ServiceTimedOut);
            }
            catch (Exception ex)
            {
                // Any other failure, including a non-Guid ProductId in ProcessGetPricingResults,
                // becomes a generic error that carries the exception message.
                return this.CreateErrorServiceResult(result, SubCode.RealTimePriceError, ex.Message);
            }

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }

        /// <summary>
        /// Fills RealTimePricingResults in two passes, first with real prices and then with
        /// placeholders. Together they give an entry to every request id whose value is distinct.
        /// </summary>
        private void ProcessGetPricingResults(GetRealTimePricingParameter parameter, GetRealTimePricingResult result, IDictionary<ProductPriceParameter, PricingServiceResult> pricingServiceResults)
        {
            var priceLoadFailedMessage = MessageProvider.Current.RealTimePricing_PriceLoadFailed;
            // Both texts are resolved once, before the loops, and are shared by every DTO.
            var saveLabel = this.translationLocalizer.TranslateLabel("Save");

            foreach (var pricingServiceResult in pricingServiceResults)
            {
                // Maps a result back to its request id by finding the first entry whose value
                // equals the result key. First throws if no entry matches.
                var id = parameter.ProductPriceParameters.First(o => o.Value == pricingServiceResult.Key).Key;
                // Guid.Parse throws a FormatException when ProductId is not a GUID string.
                var productPriceDto = new ProductPriceDto(pricingServiceResult.Value, saveLabel)
                {
                    ProductId = Guid.Parse(pricingServiceResult.Key.ProductId),
                    AdditionalResults = pricingServiceResult.Value.AdditionalResults,
                };

                // Add throws if the id is already present in RealTimePricingResults.
                result.RealTimePricingResults.Add(id, productPriceDto);
            }

            foreach (var productPriceParameter in parameter.ProductPriceParameters)
            {
                // Linear scan of the result keys for each request, so the cost is requests times
                // results.
                if (pricingServiceResults.Keys.All(o => o != productPriceParameter.Value))
                {
                    var productPriceDto = new ProductPriceDto(CreateFailedPricingServiceResult(productPriceParameter, priceLoadFailedMessage), saveLabel)
                    {
                        ProductId = Guid.Parse(productPriceParameter.Value.ProductId),
                    };

                    result.RealTimePricingResults.Add(productPriceParameter.Key, productPriceDto);
                }
            }
        }

        /// <summary>
        /// Builds a priced-at-zero result that keeps the requested unit of measure. It puts the
        /// failure message in every display field and uses an empty inventory result.
        /// </summary>
        private static PricingServiceResult CreateFailedPricingServiceResult(KeyValuePair<Guid, ProductPriceParameter> productPriceParameter, string priceLoadFailedMessage)
        {
            var failedPriceServiceResult = new PricingServiceResult()
            {
                GetInventoryResult = new GetInventoryResult(),
                UnitRegularBreakPrices = new List<ProductPrice>(),
            };

            // Holds a single break at quantity 0, so a break-price table still has one row to
            // show.
            failedPriceServiceResult.UnitRegularBreakPrices.Add(new ProductPrice
            {
                BreakQty = 0,
                Price = 0,
                PriceDisplay = priceLoadFailedMessage,
            });

            failedPriceServiceResult.UnitOfMeasure = productPriceParameter.Value.UnitOfMeasure;
            failedPriceServiceResult.UnitRegularPrice = 0;
            failedPriceServiceResult.UnitRegularPriceDisplay = priceLoadFailedMessage;
            failedPriceServiceResult.UnitListPrice = 0;
            failedPriceServiceResult.UnitListPriceDisplay = priceLoadFailedMessage;

            return failedPriceServiceResult;
        }
    }
}
