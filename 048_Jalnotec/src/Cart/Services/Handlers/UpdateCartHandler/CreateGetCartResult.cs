/*
 * Reloads the cart through ICartService.GetCart. For requests that are not PayPal, it replaces
 * result.GetCartResult with the reloaded cart. A failed reload stops the chain with that error in
 * every case.
 */
using Jalnotec.Cart.Services.Results;

namespace Jalnotec.Cart.Services.Handlers.UpdateCartHandler
{
    using Jalnotec.Cart.Services.Parameters;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Services;
    using Jalnotec.Core.Services.Handlers;
    using System;

    [DependencyName("CreateGetCartResult")]
    public sealed class CreateGetCartResult : HandlerBase<UpdateCartParameter, UpdateCartResult>
    {
        private readonly ICartService cartService;

        public CreateGetCartResult(ICartService cartService)
        {
            this.cartService = cartService;
        }

        public override int Order => 3500;

        public override UpdateCartResult Execute(IUnitOfWork unitOfWork, UpdateCartParameter parameter, UpdateCartResult result)
        {
            // With a blank Status, the id from the request is used as given, and it may be null.
            // Otherwise the id of the cart already in result is used, with Guid.Empty mapped to
            // null. Example: Status "Submitted" and a cart id of X reloads X.
            var cartId = parameter.Status.IsBlank() ? parameter.CartId : (result.GetCartResult.Cart.Id == Guid.Empty ? (Guid?)null : result.GetCartResult.Cart.Id);
            var getCartParameter = new GetCartParameter { CartId = cartId };

            var cartResult = cartService.GetCart(getCartParameter);
            if (cartResult.ResultCode != ResultCode.Success)
            {
                return CreateErrorServiceResult(result, cartResult.SubCode, cartResult.Message);
            }

            // For PayPal requests the reload still runs and its failure still counts, but the cart
            // already in result is kept.
            if (!parameter.IsPayPal)
            {
                result.GetCartResult = cartResult;
            }

            return NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
