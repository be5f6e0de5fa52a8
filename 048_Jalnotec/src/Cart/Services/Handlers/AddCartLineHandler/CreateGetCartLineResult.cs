/*
 * Turns the cart, order line and product already held in an AddCartLineResult into a cart-line
 * result by calling the cart pipeline, then passes control to the next handler. It reads
 * result.GetCartResult, which the GetCart handler (Order 500) fills. Its Order of 1000 places it
 * after that handler. A failing pipeline call ends the chain with an error result instead of
 * calling NextHandler.
 */
using Jalnotec.Cart.Services.Parameters;
using Jalnotec.Cart.Services.Pipelines;
using Jalnotec.Cart.Services.Pipelines.Parameters;
using Jalnotec.Cart.Services.Results;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;
using AddCartLineParameter = Jalnotec.Cart.Services.Parameters.AddCartLineParameter;

namespace Jalnotec.Cart.Services.Handlers.AddCartLineHandler
{
    [DependencyName("CreateGetCartLineResult")]
    public sealed class CreateGetCartLineResult :
        HandlerBase<AddCartLineParameter, AddCartLineResult>
    {
        /// <summary>
        /// Pipeline supplied by the constructor; Execute only calls CreateGetCartLineResult on it.
        /// </summary>
        private ICartPipeline cartPipeline;

                public CreateGetCartLineResult(ICartPipeline cartPipeline)
        {
                        this.cartPipeline = cartPipeline;
        }

                public override int Order
        {
            get
            {
                return 1000;
            }
        }

                public override AddCartLineResult Execute(IUnitOfWork unitOfWork, AddCartLineParameter parameter, AddCartLineResult result)
        {
            var serviceResult = cartPipeline.CreateGetCartLineResult(new CreateGetCartLineResultParameter
            {
                GetCartResult = result.GetCartResult,
                CartLine = result.OrderLine,
                ProductDto = result.ProductDto
            });

            if (serviceResult.ResultCode != ResultCode.Success)
            {
                // Returns without calling NextHandler, so GetCartLineResult stays unset on the
                // result.
                return CreateErrorServiceResult(result, serviceResult.SubCode, serviceResult.Message);
            }

            result.GetCartLineResult = serviceResult.GetCartLineResult;
            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
