/*
 * Supplies the cart for a cart line collection request. It either reuses a cart result the caller
 * already holds or loads one through the cart service. Later handlers read the cart from
 * result.GetCartResult.
 */
namespace Jalnotec.Cart.Services.Handlers.GetCartLineCollectionHandler
{
    using Jalnotec.Cart.Services.Parameters;
    using Jalnotec.Cart.Services.Results;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Services.Handlers;

    [DependencyName(nameof(GetCart))]
    public sealed class GetCart : HandlerBase<GetCartLineCollectionParameter, GetCartLineCollectionResult>
    {
        private readonly ICartService cartService;

        public GetCart(ICartService cartService)
        {
            this.cartService = cartService;
        }

        public override int Order => 500;

        public override GetCartLineCollectionResult Execute(IUnitOfWork unitOfWork, GetCartLineCollectionParameter parameter, GetCartLineCollectionResult result)
        {
            // A supplied cart result is used as is: CartId and ForModification are then not
            // consulted and the cart service is not called.
            if (parameter.GetCartResult != null)
            {
                result.GetCartResult = parameter.GetCartResult;
                return this.NextHandler.Execute(unitOfWork, parameter, result);
            }

            var getCartResult = this.cartService.GetCart(new GetCartParameter { CartId = parameter.CartId, ForModification = parameter.ForModification });
            // On a failed load the chain stops here, passing on the service's SubCode and Message.
            if (getCartResult.ResultCode != Core.Services.ResultCode.Success)
            {
                return this.CreateErrorServiceResult(result, getCartResult.SubCode, getCartResult.Message);
            }

            result.GetCartResult = getCartResult;
            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
