/*
 * Re-prices the whole cart after a line has changed and writes the priced cart back into the
 * update result. It first drops the per-request "PriceMatrixList" cache entry. Then it calls the
 * pricing pipeline with the cart and the updated line's Id. On a pricing failure it invalidates
 * the etag cache for the "carts" resource and returns the pricing error.
 */
using Jalnotec.Cart.Services.Parameters;
using Jalnotec.Cart.Services.Results;
using Jalnotec.Core.Interfaces.Plugins.Caching;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Core.Plugins.Pipelines.EtagCache;
using Jalnotec.Core.Plugins.Pipelines.EtagCache.Parameters;
using Jalnotec.Core.Plugins.Pipelines.Pricing;
using Jalnotec.Core.Plugins.Pipelines.Pricing.Parameters;
using Jalnotec.Core.Plugins.Pipelines.Pricing.Results;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Core.WebFramework;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;

namespace Jalnotec.Cart.Services.Handlers.UpdateCartLineHandler
{
    [DependencyName("RecalculateCart")]
    public sealed class RecalculateCart : HandlerBase<UpdateCartLineParameter, UpdateCartLineResult>
    {
        /// <summary>
        /// All three are injected and only used inside Execute; the class keeps no per-request
        /// state of its own.
        /// </summary>
        private readonly IPricingPipeline pricingPipeline;
        private readonly IPerRequestCacheManager perRequestCacheManager;
        private readonly IEtagCachePipeline etagCachePipeline;

        public RecalculateCart(IPricingPipeline pricingPipeline, IPerRequestCacheManager perRequestCacheManager, IEtagCachePipeline etagCachePipeline)
        {
            this.pricingPipeline = pricingPipeline;
            this.perRequestCacheManager = perRequestCacheManager;
            this.etagCachePipeline = etagCachePipeline;
        }

        public override int Order => 800;

        public override UpdateCartLineResult Execute(IUnitOfWork unitOfWork, UpdateCartLineParameter parameter, UpdateCartLineResult result)
        {
            // The entry is removed before GetCartPricing, so that pricing cannot reuse a price
            // matrix list cached earlier in this same request.
            this.perRequestCacheManager.Remove("PriceMatrixList");

            GetCartPricingResult cartPricing = this.pricingPipeline.GetCartPricing(new GetCartPricingParameter(result.GetCartLineResult.GetCartResult.Cart)
            {
                OrderLineId = result.GetCartLineResult.CartLine.Id
            });

            if (cartPricing.ResultCode != ResultCode.Success)
            {
                // The cache is invalidated only on this failure path. By this point earlier
                // handlers have already changed the line entity in memory.
                etagCachePipeline.InvalidateCache(new InvalidateCacheParameter
                {
                    Resource = "carts"
                });
                return this.CreateErrorServiceResult<UpdateCartLineResult>(result, cartPricing.SubCode, cartPricing.Message);
            }

            // Replacing Cart on the shared GetCartResult is what lets CreateGetCartLineResult
            // (Order 900) build its output from the priced cart.
            result.GetCartLineResult.GetCartResult.Cart = cartPricing.Cart;

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
