/*
 * Loads the cart to receive the new lines and starts the stopwatch that later handlers in this
 * chain use for their timing logs. The cart is requested for modification and should be created
 * when it does not exist. On success, the cart result is stored for AddCartLines and
 * RecalculateCart. On failure, the cart service's sub code and message are returned.
 */
using System.Diagnostics;
using Jalnotec.Cart.Services.Parameters;
using Jalnotec.Cart.Services.Results;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;

namespace Jalnotec.Cart.Services.Handlers.AddCartLineCollectionHandler
{
    [DependencyName("GetCart")]
    public sealed class GetCart : HandlerBase<AddCartLineCollectionParameter, AddCartLineCollectionResult>
    {
        #region Dependencies

        private ICartService cartService;

        #endregion

        public GetCart(ICartService cartService)
        {
            this.cartService = cartService;
        }

        public override int Order => 600;

        public override AddCartLineCollectionResult Execute(IUnitOfWork unitOfWork, AddCartLineCollectionParameter parameter, AddCartLineCollectionResult result)
        {
            // Started here and read by the debug logs in GetProducts, AddCartLines and
            // RecalculateCart; RecalculateCart stops it.
            result.Stopwatch = Stopwatch.StartNew();

            // Only CartId is taken from the caller; the two flags ask for an editable cart that is
            // created when none matches.
            var cartParameter = new GetCartParameter
            {
                CartId = parameter.CartId,
                ForModification = true,
                CreateIfNotFound = true
            };

            var getCartResult = this.cartService.GetCart(cartParameter);
            if (getCartResult.ResultCode != ResultCode.Success)
            {
                return this.CreateErrorServiceResult(result, getCartResult.SubCode, getCartResult.Message);
            }

            // Stored so AddCartLines can hand the same cart result to each line and
            // RecalculateCart can price and replace its Cart.
            result.GetCartResult = getCartResult;

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
