/*
 * Loads the cart being updated, with ForModification set, and stores the service result in
 * result.GetCartResult for the handlers that follow. A submit from a session with no user profile
 * is refused before any load, with a session-expired SubCode and message.
 */
using Jalnotec.Cart.Services.Parameters;
using Jalnotec.Cart.Services.Results;
using Jalnotec.Core.Context;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Providers;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;

namespace Jalnotec.Cart.Services.Handlers.UpdateCartHandler
{
    [DependencyName("GetCart")]
    public sealed class GetCart : HandlerBase<UpdateCartParameter, UpdateCartResult>
    {
        private readonly ICartService cartService;

        public GetCart(ICartService cartService)
        {
            this.cartService = cartService;
        }

        public override int Order => 500;

        public override UpdateCartResult Execute(IUnitOfWork unitOfWork, UpdateCartParameter parameter, UpdateCartResult result)
        {
            // EqualsIgnoreCase means "submitted" also matches. Unlike ValidateContext, a
            // remembered profile does not count here: only UserProfileDto is checked.
            if (SiteContext.Current.UserProfileDto == null && parameter.Status.EqualsIgnoreCase("Submitted"))
            {
                return CreateErrorServiceResult(result, SubCode.UserProfileExpiredDuringCheckout, MessageProvider.Current.SignIn_SessionExpiredOnCheckout);
            }

            // Restrictions are requested only for submits, and ForModification is set on every
            // call.
            var getCartParameter = new GetCartParameter
            {
                CartId = parameter.CartId,
                GetRestrictions = parameter.Status.EqualsIgnoreCase("Submitted"),
                ForModification = true
            };

            var cartResult = cartService.GetCart(getCartParameter);
            if (cartResult.ResultCode != ResultCode.Success)
            {
                return CreateErrorServiceResult(result, cartResult.SubCode, cartResult.Message);
            }

            // Later handlers read result.GetCartResult.Cart without null checks. The failure
            // branch above returns before this assignment, so the chain only continues with a
            // loaded cart.
            result.GetCartResult = cartResult;

            return NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
