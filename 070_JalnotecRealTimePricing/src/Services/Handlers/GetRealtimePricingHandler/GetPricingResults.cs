/*
 * Prices the displayable products through the real-time pricing engine and stores a
 * ProductPriceDto for each one in the result, keyed by the request's own Guid keys. A whole-list
 * call is tried first, and only if it returns nothing is each product priced alone, so one failing
 * product cannot blank the rest. Products still unpriced get a result carrying the load-failed
 * message instead of being dropped. A timeout writes the flag under ValidateContext.GetCacheKey,
 * which ValidateContext checks on later requests to fail fast. Any other exception becomes a
 * general-failure result carrying the exception message.
 */
using Jalnotec.Common.Logging;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Interfaces.Localization;
using Jalnotec.Core.Interfaces.Plugins.Caching;
using Jalnotec.Core.Interfaces.Plugins.Pricing;
using Jalnotec.Core.Plugins.Inventory;
using Jalnotec.Core.Plugins.Pricing;
using Jalnotec.Core.Providers;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.RealTimePricing.Engines;
using Jalnotec.RealTimePricing.SystemSettings;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Jalnotec.RealTimePricing.Services.Handlers.GetRealtimePricingHandler
{
    [DependencyName("GetPricingResults")]
    public sealed class GetPricingResults : HandlerBase<GetRealTimePricingParameter, GetRealTimePricingResult>
    {
        private readonly ICacheManager _cacheManager;
        private readonly ITranslationLocalizer _translationLocalizer;
        private readonly IRealTimePricingEngine _realTimePricingEngine;
        private readonly RealTimePricingSettings _realTimePricingSettings;

        public GetPricingResults(
          ICacheManager cacheManager,
          ITranslationLocalizer translationLocalizer,
          IRealTimePricingEngine realTimePricingEngine,
          RealTimePricingSettings realTimePricingSettings)
        {
            this._cacheManager = cacheManager;
            this._translationLocalizer = translationLocalizer;
            this._realTimePricingEngine = realTimePricingEngine;
            this._realTimePricingSettings = realTimePricingSettings;
        }

        public override int Order
        {
            get
            {
                return 700;
            }
        }

        public override GetRealTimePricingResult Execute(
          IUnitOfWork unitOfWork,
          GetRealTimePricingParameter parameter,
          GetRealTimePricingResult result)
        {
            try
            {
                IDictionary<ProductPriceParameter, PricingServiceResult> dictionary = this._realTimePricingEngine.GetPricingResultsForProductList(result.DisplayableProductPriceParameters);
                // An empty batch result triggers the fallback. Each product is sent alone in a
                // one-entry dictionary; a failure is logged and skipped, and any price found is
                // added to the same dictionary. A batch result that is only partly filled skips
                // this fallback and is kept as is.
                if (!dictionary.Any())
                {
                    foreach (KeyValuePair<Guid, ProductPriceParameter> productPriceParameter in result.DisplayableProductPriceParameters)
                    {
                        Dictionary<Guid, ProductPriceParameter> source = new Dictionary<Guid, ProductPriceParameter>()
            {
              {
                productPriceParameter.Key,
                productPriceParameter.Value
              }
            };
                        try
                        {
                            PricingServiceResult pricingServiceResult;
                            if (this._realTimePricingEngine.GetPricingResultsForProductList(source).TryGetValue(productPriceParameter.Value, out pricingServiceResult))
                                dictionary.Add(productPriceParameter.Value, pricingServiceResult);
                        }
                        catch (Exception ex)
                        {
                            LogHelper.For(this).Error(ex.Message, ex, null, null);
                        }
                    }
                }
                // Still empty after the fallback means no product could be priced, so the chain
                // stops with the no-products error.
                if (!dictionary.Any())
                    return this.CreateErrorServiceResult<GetRealTimePricingResult>(result, SubCode.RealTimePricingNoProductsFound, MessageProvider.Current.RealTimePricing_NoProductsFound);
                this.ProcessGetPricingResults(parameter, result, dictionary);
            }
            catch (OperationCanceledException)
            {
                // A timeout raises the website's outage flag for RetryMinutes, and while it exists
                // ValidateContext rejects requests before the engine is called. For example,
                // RetryMinutes 5 gives five minutes of ServiceDown errors. Only the key's presence
                // is checked, not the stored text.
                this._cacheManager.Add(GetRealtimePricingHandler.ValidateContext.GetCacheKey(), "Real time pricing unavailable", TimeSpan.FromMinutes(this._realTimePricingSettings.RetryMinutes));
                LogHelper.For(this).Error(MessageProvider.Current.RealTimePricing_ServiceTimedOut, null, null, null);
                return this.CreateErrorServiceResult<GetRealTimePricingResult>(result, SubCode.RealTimePricingTimedOut, MessageProvider.Current.RealTimePricing_ServiceTimedOut);
            }
            catch (Exception ex)
            {
                // This also catches failures thrown inside ProcessGetPricingResults, such as a
                // ProductId that Guid.Parse rejects or a duplicate key on Add.
                return this.CreateErrorServiceResult<GetRealTimePricingResult>(result, SubCode.RealTimePricingGeneralFailure, ex.Message);
            }
            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }

        /// <summary>
        /// Fills result.RealTimePricingResults in two passes. The first adds one DTO per priced
        /// product; the second adds a load-failed DTO for each request entry whose parameter has no
        /// priced result, so unpriced products still appear.
        /// </summary>
        private void ProcessGetPricingResults(
          GetRealTimePricingParameter parameter,
          GetRealTimePricingResult result,
          IDictionary<ProductPriceParameter, PricingServiceResult> pricingServiceResults)
        {
            // Both strings are fetched once, before the loops, and shared by every DTO built here.
            string loadFailedMessage = MessageProvider.Current.RealTimePricing_PriceLoadFailed;
            string saveMessage = this._translationLocalizer.TranslateLabel("Save");
            using (IEnumerator<KeyValuePair<ProductPriceParameter, PricingServiceResult>> enumerator = pricingServiceResults.GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    KeyValuePair<ProductPriceParameter, PricingServiceResult> pricingServiceResult = enumerator.Current;
                    // Maps the priced result back to the caller's Guid key by taking the first
                    // request entry whose parameter == the result's key. First throws when none
                    // matches, and the outer catch reports that as a general failure.
                    Guid key = parameter.ProductPriceParameters.First(o => o.Value == pricingServiceResult.Key).Key;
                    ProductPriceDto productPriceDto = new ProductPriceDto(pricingServiceResult.Value, saveMessage)
                    {
                        ProductId = Guid.Parse(pricingServiceResult.Key.ProductId),
                        AdditionalResults = pricingServiceResult.Value.AdditionalResults
                    };
                    result.RealTimePricingResults.Add(key, productPriceDto);
                }
            }
            using (IEnumerator<KeyValuePair<Guid, ProductPriceParameter>> enumerator = parameter.ProductPriceParameters.GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    KeyValuePair<Guid, ProductPriceParameter> productPriceParameter = enumerator.Current;
                    // All is true when no priced key equals this parameter. For example, with
                    // three requested products and two priced, only the third gets the load-failed
                    // DTO.
                    if (pricingServiceResults.Keys.All(o => o != productPriceParameter.Value))
                    {
                        ProductPriceDto productPriceDto = new ProductPriceDto(GetPricingResults.CreateFailedPricingServiceResult(productPriceParameter, loadFailedMessage), saveMessage)
                        {
                            ProductId = Guid.Parse(productPriceParameter.Value.ProductId)
                        };
                        result.RealTimePricingResults.Add(productPriceParameter.Key, productPriceDto);
                    }
                }
            }
        }

        /// <summary>
        /// Builds a zero-priced result. Its regular price, list price and single break row
        /// (quantity 0) all display the load-failed message, and it has an empty inventory result
        /// and the requested unit of measure, so the DTO shows the failure where a price would be.
        /// </summary>
        private static PricingServiceResult CreateFailedPricingServiceResult(
          KeyValuePair<Guid, ProductPriceParameter> productPriceParameter,
          string priceLoadFailedMessage)
        {
            PricingServiceResult pricingServiceResult = new PricingServiceResult()
            {
                GetInventoryResult = new GetInventoryResult(),
                UnitRegularBreakPrices = new List<Jalnotec.Core.Interfaces.Plugins.Pricing.ProductPrice>()
            };
            pricingServiceResult.UnitRegularBreakPrices.Add(new Jalnotec.Core.Interfaces.Plugins.Pricing.ProductPrice()
            {
                BreakQty = Decimal.Zero,
                Price = Decimal.Zero,
                PriceDisplay = priceLoadFailedMessage
            });
            pricingServiceResult.UnitOfMeasure = productPriceParameter.Value.UnitOfMeasure;
            pricingServiceResult.UnitRegularPrice = Decimal.Zero;
            pricingServiceResult.UnitRegularPriceDisplay = priceLoadFailedMessage;
            pricingServiceResult.UnitListPrice = Decimal.Zero;
            pricingServiceResult.UnitListPriceDisplay = priceLoadFailedMessage;
            return pricingServiceResult;
        }
    }
}
