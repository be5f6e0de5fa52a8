/*
 * Removes one line from a cart through four handlers that share a RemoveCartLineResult.
 * GetCartLine loads the line and its cart and records the product id. RemoveCartLine removes the
 * line through the cart pipeline and voids an emptied cart that was awaiting approval.
 * GetInventory works out how much of the removed line's product is left, and RecalculateCart
 * reprices the cart. Each handler reads what GetCartLine stored, so GetCartLine has to run first.
 * A failure in loading, removal or pricing returns an error result instead of calling the next
 * handler.
 */
namespace Jalnotec.Cart.Services.Handlers.RemoveCartLineHandler
{
    using System;
    using System.Collections.Generic;
    using Jalnotec.Cart.Services.Parameters;
    using Jalnotec.Cart.Services.Pipelines;
    using Jalnotec.Cart.Services.Results;
    using Jalnotec.Core.Context;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Interfaces.EnumTypes;
    using Jalnotec.Core.Interfaces.Plugins.Caching;
    using Jalnotec.Core.Plugins.Inventory;
    using Jalnotec.Core.Plugins.Pipelines.EtagCache;
    using Jalnotec.Core.Plugins.Pipelines.EtagCache.Parameters;
    using Jalnotec.Core.Plugins.Pipelines.Inventory;
    using Jalnotec.Core.Plugins.Pipelines.Inventory.Parameters;
    using Jalnotec.Core.Plugins.Pipelines.Pricing;
    using Jalnotec.Core.Plugins.Pipelines.Pricing.Parameters;
    using Jalnotec.Core.Services;
    using Jalnotec.Core.Services.Handlers;
    using Jalnotec.Core.SystemSetting.Groups.Catalog;

    [DependencyName("GetCartLine")]
    public sealed class GetCartLine : HandlerBase<RemoveCartLineParameter, RemoveCartLineResult>
    {
        private readonly ICartService cartService;

        public GetCartLine(ICartService cartService)
        {
            this.cartService = cartService;
        }

        public override int Order => 500;

        public override RemoveCartLineResult Execute(IUnitOfWork unitOfWork, RemoveCartLineParameter parameter, RemoveCartLineResult result)
        {
            // Hidden products are included so a line for a hidden product can still be found and
            // removed.
            var getCartLineResult = this.cartService.GetCartLine(new GetCartLineParameter(parameter.CartLineId)
            {
                CartId = parameter.CartId,
                ForModification = true,
                GetHiddenProducts = true
            });

            if (getCartLineResult.ResultCode != ResultCode.Success)
            {
                return this.CreateErrorServiceResult(result, getCartLineResult.SubCode, getCartLineResult.Message);
            }

            // RemoveCartLine, GetInventory and RecalculateCart all read the line and its cart from
            // what is stored here.
            result.GetCartLineResult = getCartLineResult;
            result.GetCartResult = getCartLineResult.GetCartResult;
            result.ProductId = getCartLineResult.CartLine.ProductId;

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }

    [DependencyName("RemoveCartLine")]
    public sealed class RemoveCartLine : HandlerBase<RemoveCartLineParameter, RemoveCartLineResult>
    {
        private readonly ICartPipeline cartPipeline;

        public RemoveCartLine(ICartPipeline cartPipeline)
        {
            this.cartPipeline = cartPipeline;
        }

        public override int Order => 600;

        public override RemoveCartLineResult Execute(IUnitOfWork unitOfWork, RemoveCartLineParameter parameter, RemoveCartLineResult result)
        {
            var cart = result.GetCartResult.Cart;
            var cartLine = result.GetCartLineResult.CartLine;

            var removeCartLineResult = this.cartPipeline.RemoveCartLine(new Jalnotec.Cart.Services.Pipelines.Parameters.RemoveCartLineParameter
            {
                Cart = cart,
                CartLine = cartLine
            });

            if (removeCartLineResult.ResultCode != ResultCode.Success)
            {
                return this.CreateErrorServiceResult(result, removeCartLineResult.SubCode, removeCartLineResult.Message);
            }

            // After removal, a cart with no order lines left that was awaiting approval is set to
            // Void; otherwise its status is unchanged.
            if (cart.OrderLines.Count <= 0 && cart.Status == "AwaitingApproval")
            {
                cart.Status = "Void";
            }

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }

    public sealed class GetInventory : HandlerBase<RemoveCartLineParameter, RemoveCartLineResult>
    {
        private readonly IInventoryPipeline inventoryPipeline;
        private readonly InventorySettings inventorySettings;

        public GetInventory(IInventoryPipeline inventoryPipeline, InventorySettings inventorySettings)
        {
            this.inventoryPipeline = inventoryPipeline;
            this.inventorySettings = inventorySettings;
        }

        public override int Order => 700;

        public override RemoveCartLineResult Execute(IUnitOfWork unitOfWork, RemoveCartLineParameter parameter, RemoveCartLineResult result)
        {
            // The product comes from the line object kept in the result, which is still held after
            // the line was removed from the cart by RemoveCartLine.
            var product = result.GetCartLineResult.CartLine.Product;

            // For pick-up fulfillment, back orders need both AllowBackOrder and
            // AllowBackOrderForPickup; for any other method, AllowBackOrder alone decides. For
            // example, AllowBackOrder true with AllowBackOrderForPickup false allows back orders
            // for other methods but not for pick-up.
            var backorderAllowed = SiteContext.Current.FulfillmentMethod.Equals(FulfillmentMethod.PickUp.ToString()) ?
                this.inventorySettings.AllowBackOrder && this.inventorySettings.AllowBackOrderForPickup :
                this.inventorySettings.AllowBackOrder;

            // && binds tighter than ||, so this reads (backorderAllowed && !IsDiscontinued) ||
            // !TrackInventory. An untracked product always takes this branch, and a back-orderable
            // product takes it only while it is not discontinued.
            if (backorderAllowed && !product.IsDiscontinued || !product.TrackInventory)
            {
                // These products get -1 instead of an on-hand query.
                result.QtyLeft = decimal.MinusOne;
            }
            else
            {
                // The query covers only this product, passed both by id and as the entity.
                var getQtyOnHandParameter = new GetQtyOnHandParameter(true)
                {
                    GetInventoryParameter = new GetInventoryParameter
                    {
                        ProductIds = new List<Guid> { product.Id },
                        Products = new List<Data.Entities.Product> { product }
                    }
                };
                // A null inventory entry for the product gives zero.
                result.QtyLeft = this.inventoryPipeline.GetQtyOnHand(getQtyOnHandParameter).Inventories[product.Id]?.QtyOnHand ?? decimal.Zero;
            }

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }

    [DependencyName("RecalculateCart")]
    public sealed class RecalculateCart : HandlerBase<RemoveCartLineParameter, RemoveCartLineResult>
    {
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

        public override RemoveCartLineResult Execute(IUnitOfWork unitOfWork, RemoveCartLineParameter parameter, RemoveCartLineResult result)
        {
            // Removes the per-request PriceMatrixList entry so the pricing below does not read one
            // cached earlier in the same request.
            this.perRequestCacheManager.Remove("PriceMatrixList");

            var pipelineResult = this.pricingPipeline.GetCartPricing(new GetCartPricingParameter(result.GetCartResult.Cart));

            if (pipelineResult.ResultCode != ResultCode.Success)
            {
                // On a pricing failure, the cached carts resource is invalidated before the error
                // is returned, because the line removal above has already changed the cart; the
                // call's own result is discarded.
                _ = this.etagCachePipeline.InvalidateCache(new InvalidateCacheParameter
                {
                    Resource = "carts"
                });

                return this.CreateErrorServiceResult(result, pipelineResult.SubCode, pipelineResult.Message);
            }

            // The priced cart replaces the stored one, so the caller gets the recalculated cart.
            result.GetCartResult.Cart = pipelineResult.Cart;

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
