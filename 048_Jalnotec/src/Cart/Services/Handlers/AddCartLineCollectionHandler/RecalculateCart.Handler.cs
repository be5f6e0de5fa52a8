/*
 * Prices the whole cart once, after all lines have been added, and replaces the cart on the result
 * with the priced one. A cache entry for the price matrix list is removed from the per-request
 * cache first. Pricing failures that come from real-time pricing or real-time inventory are
 * tolerated, and the chain goes on. Any other non-success result ends the chain with the pricing
 * sub code and message. On success, the stopwatch started by GetCart is stopped after the final
 * log.
 */
using Jalnotec.Cart.Services.Parameters;
using Jalnotec.Cart.Services.Results;
using Jalnotec.Common.Logging;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Interfaces.Plugins.Caching;
using Jalnotec.Core.Plugins.Pipelines.Pricing;
using Jalnotec.Core.Plugins.Pipelines.Pricing.Parameters;
using Jalnotec.Core.Plugins.Pipelines.Pricing.Results;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;

namespace Jalnotec.Cart.Services.Handlers.AddCartLineCollectionHandler
{
    [DependencyName("RecalculateCart")]
    public sealed class RecalculateCart : HandlerBase<AddCartLineCollectionParameter, AddCartLineCollectionResult>
    {
        #region Dependencies

        private IPricingPipeline pricingPipeline;
        private IPerRequestCacheManager perRequestCacheManager;

        #endregion

        public RecalculateCart(IPricingPipeline pricingPipeline, IPerRequestCacheManager perRequestCacheManager)
        {
            this.pricingPipeline = pricingPipeline;
            this.perRequestCacheManager = perRequestCacheManager;
        }
        
        public override int Order => 900;
        
        public override AddCartLineCollectionResult Execute(IUnitOfWork unitOfWork, AddCartLineCollectionParameter parameter, AddCartLineCollectionResult result)
        {
            // Removes the per-request "PriceMatrixList" entry before pricing, so the cart is
            // priced without an entry cached earlier in the request.
            this.perRequestCacheManager.Remove("PriceMatrixList");

            var getCartParameter = new GetCartPricingParameter(result.GetCartResult.Cart);

            var getCartPricingResult = this.pricingPipeline.GetCartPricing(getCartParameter);
            // Example: a result that is not Success with SubCode RealTimeInventoryPartialFailure
            // passes this check, and the priced cart is still stored. A non-success result with
            // any sub code outside the helper's six returns an error.
            if (getCartPricingResult.ResultCode != ResultCode.Success && !GetCartPricingFailedInRealTimePricingOrRealTimeInventory(getCartPricingResult))
            {
                return this.CreateErrorServiceResult(result, getCartPricingResult.SubCode, getCartPricingResult.Message);
            }

            // Replaces the cart on the shared GetCartResult, so later handlers and the caller see
            // the priced cart.
            result.GetCartResult.Cart = getCartPricingResult.Cart;

            LogHelper.For(this).Debug($"Finished recalculating Cart.  Elapsed milliseconds: {result.Stopwatch.ElapsedMilliseconds}");
            result.Stopwatch.Stop();

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }

        /// <summary>
        /// True for the six sub codes that mean a real-time pricing or inventory service failed in
        /// full or in part, or that the pricing service level reported a partial failure.
        /// </summary>
        private bool GetCartPricingFailedInRealTimePricingOrRealTimeInventory(GetCartPricingResult getCartPricingResult)
        {
            return getCartPricingResult.SubCode == SubCode.PricingServiceLevelPartialFailure ||
                   getCartPricingResult.SubCode == SubCode.RealTimePricingFailed ||
                   getCartPricingResult.SubCode == SubCode.RealTimePricingPartialFailure ||
                   getCartPricingResult.SubCode == SubCode.RealTimeInventoryFailedNoLocations ||
                   getCartPricingResult.SubCode == SubCode.RealTimeInventoryPartialFailure ||
                   getCartPricingResult.SubCode == SubCode.RealTimeInventoryCompleteFailure;
        }
    }
}
