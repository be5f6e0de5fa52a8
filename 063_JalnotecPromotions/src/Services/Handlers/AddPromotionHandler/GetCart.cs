/*
 * Loads the cart named by the parameter's CartId through the cart service and stores it on the
 * result for the later add-promotion handlers. Any non-success result from the cart service ends
 * the chain at this point.
 */
using Jalnotec.Cart.Services;
using Jalnotec.Cart.Services.Parameters;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Localization;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Promotions.Services.Parameters;
using Jalnotec.Promotions.Services.Results;

namespace Jalnotec.Promotions.Services.Handlers.AddPromotionHandler
{
    [DependencyName(nameof(GetCart))]
    public sealed class GetCart : HandlerBase<AddPromotionParameter, AddPromotionResult>
    {
        private readonly ICartService cartService;

        public GetCart(ICartService cartService)
        {
            this.cartService = cartService;
        }

        public override int Order => 500;

        public override AddPromotionResult Execute(IUnitOfWork unitOfWork, AddPromotionParameter parameter, AddPromotionResult result)
        {
            var cartResult = this.cartService.GetCart(new GetCartParameter { CartId = parameter.CartId });
            if (cartResult.ResultCode != ResultCode.Success)
            {
                // Returns without calling the next handler. The error carries the cart service's
                // own sub code and message, so the caller sees why the cart could not be loaded.
                return this.CreateErrorServiceResult(result, cartResult.SubCode, cartResult.Message);
            }

            result.Cart = cartResult.Cart;
            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
