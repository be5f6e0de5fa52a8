/*
 * Loads the cart named by CartId through the cart service for a single cart line request,
 * honouring ForModification. It stores the cart on the result for GetCartLine to search.
 */
namespace Jalnotec.Cart.Services.Handlers.GetCartLineHandler
{
    using Jalnotec.Cart.Services.Parameters;
    using Jalnotec.Cart.Services.Results;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Services.Handlers;

    [DependencyName(nameof(GetCart))]
    public sealed class GetCart : HandlerBase<GetCartLineParameter, GetCartLineResult>
    {
        private readonly ICartService cartService;

        public GetCart(ICartService cartService)
        {
            this.cartService = cartService;
        }

        public override int Order => 500;

        public override GetCartLineResult Execute(IUnitOfWork unitOfWork, GetCartLineParameter parameter, GetCartLineResult result)
        {
            // Unlike the collection pipeline's GetCart, there is no path for a caller-supplied
            // cart result, so the service is always called.
            var getCartResult = this.cartService.GetCart(new GetCartParameter { CartId = parameter.CartId, ForModification = parameter.ForModification });
            // A failed load ends the chain with the service's own SubCode and Message.
            if (getCartResult.ResultCode != Core.Services.ResultCode.Success)
            {
                return this.CreateErrorServiceResult(result, getCartResult.SubCode, getCartResult.Message);
            }

            result.GetCartResult = getCartResult;
            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
