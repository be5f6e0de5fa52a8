/*
 * Pipeline handler that reloads, through ICartService, the cart already placed in the result,
 * looking it up by id, and stores the service's result. A failed lookup ends the chain with an
 * error that carries the service's sub code and message. A successful lookup passes control to the
 * next handler.
 */
using Jalnotec.Cart.Services.Parameters;
using Jalnotec.Cart.Services.Results;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;

namespace Jalnotec.Cart.Services.Handlers.AddCartHandler
{
    [DependencyName("GetCart")]
    public sealed class GetCart : HandlerBase<AddCartParameter, AddCartResult>
    {
        private readonly ICartService cartService;

        public GetCart(ICartService cartService)
        {
            this.cartService = cartService;
        }

        public override int Order => 900;

        public override AddCartResult Execute(IUnitOfWork unitOfWork, AddCartParameter parameter, AddCartResult result)
        {
            // result.Cart must already be set by an earlier handler such as CreateCart; if it is
            // null, reading its Id throws NullReferenceException.
            var serviceParameter = new GetCartParameter
            {
                CartId = result.Cart.Id,
            };

            GetCartResult getCartResult = cartService.GetCart(serviceParameter);
            // Any code other than Success stops the pipeline here, because NextHandler is not
            // called on this path.
            if (getCartResult.ResultCode != ResultCode.Success)
            {
                return CreateErrorServiceResult(result, getCartResult.SubCode, getCartResult.Message);
            }

            result.GetCartResult = getCartResult;
            return NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
