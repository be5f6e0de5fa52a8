/*
 * Reprices the cart after one line has been added, unless the caller asked to skip it, as
 * AddCartLines does when adding many lines. A cache entry for the price matrix list is removed
 * from the per-request cache before pricing. The order that owns the new line is priced, with the
 * line's id passed along. The priced cart always replaces the one on the result. When pricing
 * returns Error, the cart is also flagged as not checkout-able and unpriced, its LastPricingOn is
 * cleared, and the pricing messages are copied onto the result.
 */
using Jalnotec.Cart.Services.Parameters;
using Jalnotec.Cart.Services.Results;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Interfaces.Plugins.Caching;
using Jalnotec.Core.Plugins.Pipelines.Pricing;
using Jalnotec.Core.Plugins.Pipelines.Pricing.Parameters;
using Jalnotec.Core.Plugins.Pipelines.Pricing.Results;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Data.Entities;
using System;

namespace Jalnotec.Cart.Services.Handlers.AddCartLineHandler
{
    [DependencyName("RecalculateCart")]
    public sealed class RecalculateCart : HandlerBase<AddCartLineParameter, AddCartLineResult>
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
        
        public override AddCartLineResult Execute(IUnitOfWork unitOfWork, AddCartLineParameter parameter, AddCartLineResult result)
        {
            // Set by AddCartLines, whose collection chain prices the cart once after all lines.
            if (parameter.SkipRecalculateCart)
                return this.NextHandler.Execute(unitOfWork, parameter, result);

            perRequestCacheManager.Remove("PriceMatrixList");

            // Uses the order that owns the line just added (result.OrderLine.CustomerOrder) and
            // passes the line's Id.
            var getCartPricingResult = this.pricingPipeline.GetCartPricing(new GetCartPricingParameter(result.OrderLine.CustomerOrder) { OrderLineId = result.OrderLine.Id });
            // Only ResultCode.Error leads to the flags below; any other result, partial failures
            // included, goes straight on.
            if (getCartPricingResult.ResultCode == ResultCode.Error)
            {
                result.GetCartResult.CanCheckOut = false;
                result.GetCartResult.CartNotPriced = true;
                // Clearing LastPricingOn leaves no pricing time on the cart after the failed run.
                getCartPricingResult.Cart.LastPricingOn = default(DateTimeOffset?);

                this.CopyMessages(getCartPricingResult, result);
            }

            // Replaced whether or not pricing failed, so the result always holds the cart returned
            // by the pricing pipeline.
            result.GetCartResult.Cart = getCartPricingResult.Cart;

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
