/*
 * Loads the cart line the update targets and stores the lookup result for the handlers that
 * follow. The line is found by CartLineDto.OrderLineId within parameter.CartId, with
 * ForModification set. Every later update handler reads result.GetCartLineResult, so an error here
 * ends the update before any of them run.
 */
using Jalnotec.Cart.Services.Parameters;
using Jalnotec.Cart.Services.Results;
using Jalnotec.Core.Providers;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Core.WebFramework;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;

namespace Jalnotec.Cart.Services.Handlers.UpdateCartLineHandler
{
    [DependencyName("GetCartLine")]
    public sealed class GetCartLine : HandlerBase<UpdateCartLineParameter, UpdateCartLineResult>
    {
        private readonly ICartService cartService;

        public GetCartLine(ICartService cartService)
        {
            this.cartService = cartService;
        }

        public override int Order => 500;

        public override UpdateCartLineResult Execute(IUnitOfWork unitOfWork, UpdateCartLineParameter parameter, UpdateCartLineResult result)
        {
            // A missing DTO is answered with NotFound before the lookup, since reading OrderLineId
            // from null would throw. SetVmiBin and UpdateCartLine also read the DTO without a
            // check of their own.
            if (parameter.CartLineDto == null)
                return this.CreateErrorServiceResult<UpdateCartLineResult>(result, SubCode.NotFound, MessageProvider.Current.Cart_OrderLineNotFound);

            GetCartLineResult getCartLine = this.cartService.GetCartLine(new GetCartLineParameter(parameter.CartLineDto.OrderLineId)
            {
                CartId = parameter.CartId,
                ForModification = true
            });

            // A failed lookup passes the service's SubCode and Message through unchanged rather
            // than a generic NotFound.
            if (getCartLine.ResultCode != ResultCode.Success)
                return this.CreateErrorServiceResult<UpdateCartLineResult>(result, getCartLine.SubCode, getCartLine.Message);

            // From here, CartLine, GetCartResult and ProductDto in this object are the shared
            // state that later handlers edit in place.
            result.GetCartLineResult = getCartLine;

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
