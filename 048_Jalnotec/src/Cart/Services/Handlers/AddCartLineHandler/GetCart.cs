/*
 * Supplies the cart that the AddCartLine handlers work on and stores it in result.GetCartResult
 * for later handlers. A cart result already on the parameter is reused as it is. Otherwise the
 * cart service loads the cart by CartId for modification, creating one if none is found. A failed
 * load returns an error result and stops the chain.
 */
using Jalnotec.Cart.Services.Parameters;
using Jalnotec.Cart.Services.Results;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.EntityUtilities;
using Jalnotec.Core.Services;
using Jalnotec.Customers.Services;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Core.Context;

namespace Jalnotec.Cart.Services.Handlers.AddCartLineHandler
{
    [DependencyName("GetCart")]
    public sealed class GetCart :
        HandlerBase<AddCartLineParameter, AddCartLineResult>
    {
        private ICartService cartService;

        public GetCart(ICartService cartService)
        {
            this.cartService = cartService;
        }

        public override int Order
        {
            get
            {
                return 500;
            }
        }

        public override AddCartLineResult Execute(IUnitOfWork unitOfWork, AddCartLineParameter parameter, AddCartLineResult result)
        {
            // A caller that already holds the cart skips the service call, so no second load or
            // creation happens.
            if (parameter.GetCartResult != null)
            {
                result.GetCartResult = parameter.GetCartResult;
                return this.NextHandler.Execute(unitOfWork, parameter, result);
            }

            var serviceResult = cartService.GetCart(new GetCartParameter
            {
                CartId = parameter.CartId,
                ForModification = true,
                CreateIfNotFound = true
            });

            if (serviceResult.ResultCode != ResultCode.Success)
            {
                return CreateErrorServiceResult(result, serviceResult.SubCode, serviceResult.Message);
            }

            result.GetCartResult = serviceResult;
            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
