/*
 * Starts a new cart for the same Vmi location once a cart has been submitted while the
 * "NavigationMode" cookie is "Vmi". It first confirms that the location still exists through the
 * location service. It then asks the cart service for a new cart that carries the request's notes.
 * Failing to find the location skips the new cart quietly, but a failed AddCart ends the chain
 * with that error.
 */
using Jalnotec.Cart.Services.Parameters;
using Jalnotec.Cart.Services.Results;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.Utilities;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;
using System;
using Jalnotec.Catalog.Services;
using Jalnotec.Catalog.Services.Parameters;

namespace Jalnotec.Cart.Services.Handlers.UpdateCartHandler
{
    [DependencyName("CreateAlternateCart")]
    public sealed class CreateAlternateCart : HandlerBase<UpdateCartParameter, UpdateCartResult>
    {
        private readonly ICartService cartService;
        private readonly ICookieManager cookieManager;
        private readonly IVmiLocationService vmiLocationService;

        public CreateAlternateCart(ICartService cartService, ICookieManager cookieManager, IVmiLocationService vmiLocationService)
        {
            this.cartService = cartService;
            this.cookieManager = cookieManager;
            this.vmiLocationService = vmiLocationService;
        }

        public override int Order => 3900;

        public override UpdateCartResult Execute(IUnitOfWork unitOfWork, UpdateCartParameter parameter, UpdateCartResult result)
        {
            var vmiLocationId = result.GetCartResult.Cart.VmiLocationId;

            // All four conditions must hold. The cookie and status comparisons use == and are
            // case-sensitive, so a cookie value of "vmi" skips this. A VmiLocationId that is set
            // but equal to Guid.Empty also skips it.
            if (cookieManager.Get("NavigationMode") == "Vmi" && vmiLocationId.HasValue && vmiLocationId != Guid.Empty && result.GetCartResult.Cart.Status == "Submitted")
            {
                var vmiLocationResult = vmiLocationService.GetVmiLocation(new GetVmiLocationParameter(vmiLocationId.Value));

                // A failed lookup or a null location is not treated as an error: no cart is
                // created and the chain goes on.
                if (vmiLocationResult.ResultCode == ResultCode.Success && vmiLocationResult.VmiLocation != null)
                {
                    var addCartParameter = new AddCartParameter
                    {
                        VmiLocationId = vmiLocationId,
                        Notes = parameter.Notes
                    };

                    // The new cart's result is only checked for success. Nothing from it is
                    // written into result, so the response still describes the submitted cart.
                    var addCartResult = cartService.AddCart(addCartParameter);
                    if (addCartResult.ResultCode != ResultCode.Success)
                    {
                        // Returning the error result skips NextHandler and every handler chained
                        // after it.
                        return CreateErrorServiceResult(result, addCartResult.SubCode, addCartResult.Message);
                    }
                }
            }

            return NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
