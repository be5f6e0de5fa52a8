/*
 * Builds the final per-line result of a cart-line update by passing the cart result, the modified
 * cart line and the product DTO to the cart pipeline. It then swaps the pipeline's
 * GetCartLineResult into the update result. If the pipeline fails, its SubCode and Message become
 * the error, and no later handler runs.
 */
using Jalnotec.Cart.Services.Parameters;
using Jalnotec.Cart.Services.Results;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Core.WebFramework;
using Jalnotec.Cart.Services.Pipelines;
using Jalnotec.Cart.Services.Pipelines.Parameters;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Cart.Services.Pipelines.Results;

namespace Jalnotec.Cart.Services.Handlers.UpdateCartLineHandler
{
    [DependencyName("CreateGetCartLineResult")]
    public sealed class CreateGetCartLineResult : HandlerBase<UpdateCartLineParameter, UpdateCartLineResult>
    {
        private readonly ICartPipeline cartPipeline;

        public CreateGetCartLineResult(ICartPipeline cartPipeline)
        {
            this.cartPipeline = cartPipeline;
        }

        public override int Order => 900;

        public override UpdateCartLineResult Execute(IUnitOfWork unitOfWork, UpdateCartLineParameter parameter, UpdateCartLineResult result)
        {
            // All three inputs come from the GetCartLineResult that earlier handlers filled and
            // changed, including the Cart that RecalculateCart (Order 800) replaced with the
            // priced cart.
            CreateGetCartLineResultResult createGetCartLineResult = this.cartPipeline.CreateGetCartLineResult(new CreateGetCartLineResultParameter
            {
                GetCartResult = result.GetCartLineResult.GetCartResult,
                CartLine = result.GetCartLineResult.CartLine,
                ProductDto = result.GetCartLineResult.ProductDto
            });

            if (createGetCartLineResult.ResultCode != ResultCode.Success)
                return this.CreateErrorServiceResult<UpdateCartLineResult>(result, createGetCartLineResult.SubCode, createGetCartLineResult.Message);

            // The old GetCartLineResult object is replaced by reference, so the caller and any
            // later handler see only the pipeline's new one.
            result.GetCartLineResult = createGetCartLineResult.GetCartLineResult;

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
