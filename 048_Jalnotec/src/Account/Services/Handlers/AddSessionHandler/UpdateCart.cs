/*
 * Refreshes the current cart for the signed-in customer's bill-to and ship-to with the current
 * date, then saves the unit of work. A failed update signs the user out and returns its error,
 * except RequestedQuantityUnavailable, which is let through. The restricted-product flag from the
 * update is kept on the result, and CreateGetSessionResult later copies it into the session.
 */
using System;
using Jalnotec.Account.Services.Parameters;
using Jalnotec.Account.Services.Results;
using Jalnotec.Cart.Services;
using Jalnotec.Cart.Services.Parameters;
using Jalnotec.Common.Providers;
using Jalnotec.Core.Context;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Interfaces.Plugins.Security;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Core.Providers;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;

namespace Jalnotec.Account.Services.Handlers.AddSessionHandler
{
    [DependencyName("UpdateCart")]
    public sealed class UpdateCart : HandlerBase<AddSessionParameter, AddSessionResult>
    {
        private readonly ICartService cartService;
        private readonly Lazy<IAuthenticationService> authenticationService;

        public UpdateCart(ICartService cartService, Lazy<IAuthenticationService> authenticationService)
        {
            this.cartService = cartService;
            this.authenticationService = authenticationService;
        }

        public override int Order => 800;

        public override AddSessionResult Execute(IUnitOfWork unitOfWork, AddSessionParameter parameter, AddSessionResult result)
        {
            var updateCartResult = this.cartService.UpdateCart(new UpdateCartParameter
            {
                BillToId = SiteContext.Current.BillTo.Id,
                ShipToId = SiteContext.Current.ShipTo?.Id ?? SiteContext.Current.BillTo.Id,
                OrderDate = DateTimeProvider.Current.Now
            });

            // RequestedQuantityUnavailable is treated like success here: sign-in continues and the
            // restricted-product flag is still recorded.
            if (updateCartResult.ResultCode != ResultCode.Success && updateCartResult.SubCode != SubCode.RequestedQuantityUnavailable)
            {
                this.authenticationService.Value.SignOut();
                return this.CreateErrorServiceResult(result, updateCartResult.SubCode, updateCartResult.Message);
            }
            else
                result.IsRestrictedProductExistInCart = updateCartResult.IsRestrictedProductExistInCart;
            
            // Save runs only on the continuing path, before the next handler is called.
            unitOfWork.Save();
            
            return base.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
