/*
 * Removes every line from a cart in three steps that share one RemoveCartLineCollectionResult.
 * GetCartLines loads the cart and all its lines, hidden products included, into the result.
 * RemoveCartLines hands all of those lines to the cart pipeline and voids an emptied cart that was
 * awaiting approval. RecalculateCart reprices the cart and puts the priced cart back into the
 * result. Each step reads what the previous one stored, and any failure returns an error result
 * without calling the next handler.
 */
namespace Jalnotec.Cart.Services.Handlers.RemoveCartLineCollectionHandler
{
    using System.Linq;
    using Jalnotec.Cart.Services.Parameters;
    using Jalnotec.Cart.Services.Pipelines;
    using Jalnotec.Cart.Services.Results;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Interfaces.Plugins.Caching;
    using Jalnotec.Core.Plugins.Pipelines.Pricing;
    using Jalnotec.Core.Plugins.Pipelines.Pricing.Parameters;
    using Jalnotec.Core.Services;
    using Jalnotec.Core.Services.Handlers;

    [DependencyName("GetCartLines")]
    public sealed class GetCartLines : HandlerBase<RemoveCartLineCollectionParameter, RemoveCartLineCollectionResult>
    {
        private readonly ICartService cartService;

        public GetCartLines(ICartService cartService)
        {
            this.cartService = cartService;
        }

        public override int Order => 500;

        public override RemoveCartLineCollectionResult Execute(IUnitOfWork unitOfWork, RemoveCartLineCollectionParameter parameter, RemoveCartLineCollectionResult result)
        {
            // GetHiddenProducts is set so lines whose products are hidden are fetched too, and are
            // therefore removed along with the rest.
            var getCartLineCollectionResult = this.cartService.GetCartLineCollection(
                new GetCartLineCollectionParameter
                {
                    CartId = parameter.CartId,
                    ForModification = true,
                    GetHiddenProducts = true
                });

            if (getCartLineCollectionResult.ResultCode != ResultCode.Success)
            {
                return this.CreateErrorServiceResult(result, getCartLineCollectionResult.SubCode, getCartLineCollectionResult.Message);
            }

            // Both the lines and their cart are stored, because RemoveCartLines needs the cart and
            // the line list together.
            result.GetCartLineResults = getCartLineCollectionResult.GetCartLineResults;
            result.GetCartResult = getCartLineCollectionResult.GetCartResult;

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }

    [DependencyName("RemoveCartLines")]
    public sealed class RemoveCartLines : HandlerBase<RemoveCartLineCollectionParameter, RemoveCartLineCollectionResult>
    {
        private readonly ICartPipeline cartPipeline;

        public RemoveCartLines(ICartPipeline cartPipeline)
        {
            this.cartPipeline = cartPipeline;
        }

        public override int Order => 600;

        public override RemoveCartLineCollectionResult Execute(IUnitOfWork unitOfWork, RemoveCartLineCollectionParameter parameter, RemoveCartLineCollectionResult result)
        {
            // Every line fetched by GetCartLines is passed to the pipeline in a single call.
            var removeCartLinesResult = this.cartPipeline.RemoveCartLines(new Jalnotec.Cart.Services.Pipelines.Parameters.RemoveCartLinesParameter
            {
                Cart = result.GetCartResult.Cart,
                CartLines = result.GetCartLineResults.Select(o => o.CartLine).ToList()
            });

            if (removeCartLinesResult.ResultCode != ResultCode.Success)
            {
                return this.CreateErrorServiceResult(result, removeCartLinesResult.SubCode, removeCartLinesResult.Message);
            }

            // Once no order lines remain, a cart awaiting approval becomes Void; a cart with lines
            // left, or in any other status, keeps its status.
            if (result.GetCartResult.Cart.OrderLines.Count <= 0 && result.GetCartResult.Cart.Status == "AwaitingApproval")
            {
                result.GetCartResult.Cart.Status = "Void";
            }

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }

    [DependencyName("RecalculateCart")]
    public sealed class RecalculateCart : HandlerBase<RemoveCartLineCollectionParameter, RemoveCartLineCollectionResult>
    {
        private readonly IPricingPipeline pricingPipeline;
        private readonly IPerRequestCacheManager perRequestCacheManager;

        public RecalculateCart(IPricingPipeline pricingPipeline, IPerRequestCacheManager perRequestCacheManager)
        {
            this.pricingPipeline = pricingPipeline;
            this.perRequestCacheManager = perRequestCacheManager;
        }

        public override int Order => 700;

        public override RemoveCartLineCollectionResult Execute(IUnitOfWork unitOfWork, RemoveCartLineCollectionParameter parameter, RemoveCartLineCollectionResult result)
        {
            // Removing the per-request PriceMatrixList entry first means the pricing below cannot
            // read one cached earlier in the same request.
            this.perRequestCacheManager.Remove("PriceMatrixList");

            var pipelineResult = this.pricingPipeline.GetCartPricing(new GetCartPricingParameter(result.GetCartResult.Cart));

            if (pipelineResult.ResultCode != ResultCode.Success)
            {
                return this.CreateErrorServiceResult(result, pipelineResult.SubCode, pipelineResult.Message);
            }

            // The priced cart replaces the one in the result, so later handlers and the caller see
            // the recalculated cart.
            result.GetCartResult.Cart = pipelineResult.Cart;

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
