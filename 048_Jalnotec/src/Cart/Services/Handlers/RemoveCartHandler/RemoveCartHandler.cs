/*
 * Removes a cart as a chain of handlers that share one RemoveCartResult and pass it on through
 * NextHandler. GetCart loads the cart for modification and stores it in result.GetCartResult.
 * ValidateCart and RemovePromotions both read that stored cart, so they depend on GetCart (Order
 * 500) running before them (600 and 700). ValidateCart rejects statuses that may not be removed
 * and voids carts awaiting approval. RemovePromotions then deletes the cart's promotion rows
 * unless the cart has an empty Id or is now Void. Any failure returns an error result at once and
 * stops the chain.
 */
namespace Jalnotec.Cart.Services.Handlers.RemoveCartHandler
{
    using System;
    using System.Linq;
    using Jalnotec.Cart.Services.Parameters;
    using Jalnotec.Cart.Services.Results;
    using Jalnotec.Core.Context;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Plugins.Utilities;
    using Jalnotec.Core.Providers;
    using Jalnotec.Core.Services;
    using Jalnotec.Core.Services.Handlers;

    [DependencyName("GetCart")]
    public sealed class GetCart : HandlerBase<RemoveCartParameter, RemoveCartResult>
    {
        public ICartService CartService;

        public GetCart(ICartService cartService)
        {
            this.CartService = cartService;
        }

        public override int Order => 500;

        public override RemoveCartResult Execute(IUnitOfWork unitOfWork, RemoveCartParameter parameter, RemoveCartResult result)
        {
            var getCartResult = this.CartService.GetCart(new GetCartParameter
            {
                CartId = parameter.CartId,
                ForModification = true
            });

            // A failed lookup ends the chain here, copying the lookup's sub-code and message into
            // the removal result.
            if (getCartResult.ResultCode != ResultCode.Success)
            {
                return this.CreateErrorServiceResult(result, getCartResult.SubCode, getCartResult.Message);
            }

            result.GetCartResult = getCartResult;

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }

    [DependencyName("ValidateCart")]
    public sealed class ValidateCart : HandlerBase<RemoveCartParameter, RemoveCartResult>
    {
        private readonly Lazy<ICookieManager> cookieManager;

        public ValidateCart(Lazy<ICookieManager> cookieManager)
        {
            this.cookieManager = cookieManager;
        }

        /// <summary>
        /// The cookie name is per website; for example, website id W gives "W_AlternateCart".
        /// </summary>
        private static string AlternateCartCookieName => SiteContext.Current.WebsiteDto.Id + "_AlternateCart";

        public override int Order => 600;

        public override RemoveCartResult Execute(IUnitOfWork unitOfWork, RemoveCartParameter parameter, RemoveCartResult result)
        {
            var cart = result.GetCartResult.Cart;

            // A cart with an empty Id skips all the status checks below and goes straight to the
            // next handler.
            if (cart.Id == Guid.Empty)
            {
                return this.NextHandler.Execute(unitOfWork, parameter, result);
            }

            if (parameter.IsAlternateCart.GetValueOrDefault())
            {
                // The alternate-cart cookie is removed before the status check, so it is cleared
                // even when the error below is returned.
                this.cookieManager.Value.Remove(AlternateCartCookieName);

                if (cart.Status != "AlternateCart")
                {
                    return this.CreateErrorServiceResult(result, SubCode.NotFound, MessageProvider.Current.Cart_CartNotFound);
                }
            }

            // Cart, AlternateCart, Saved and PunchOut pass unchanged. AwaitingApproval is
            // rewritten to Void, which also makes RemovePromotions skip the cart. Any other
            // status, including null, returns Forbidden.
            switch (cart.Status)
            {
                case "Cart":
                case "AlternateCart":
                case "Saved":
                case "PunchOut":
                    return this.NextHandler.Execute(unitOfWork, parameter, result);
                case "AwaitingApproval":
                    cart.Status = "Void";
                    return this.NextHandler.Execute(unitOfWork, parameter, result);
                default:
                    return this.CreateErrorServiceResult(result, SubCode.Forbidden, MessageProvider.Current.Forbidden);
            }
        }
    }

    [DependencyName("RemovePromotions")]
    public sealed class RemovePromotions : HandlerBase<RemoveCartParameter, RemoveCartResult>
    {
        public override int Order => 700;

        public override RemoveCartResult Execute(IUnitOfWork unitOfWork, RemoveCartParameter parameter, RemoveCartResult result)
        {
            var cart = result.GetCartResult.Cart;

            if (cart.Id == Guid.Empty || cart.Status == "Void")
            {
                return this.NextHandler.Execute(unitOfWork, parameter, result);
            }

            var repository = unitOfWork.GetRepository<Data.Entities.CustomerOrderPromotion>();

            // ToList loads every matching promotion first, so Delete is not called while the query
            // is still being enumerated.
            foreach (var promotion in repository.GetTable().Where(p => p.CustomerOrderId == cart.Id).ToList())
            {
                repository.Delete(promotion);
            }

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
