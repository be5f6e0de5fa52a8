/*
 * Builds the final result for a single cart line by passing the cart, line and product DTO
 * gathered by earlier handlers to the cart pipeline's CreateGetCartLineResult. A pipeline failure
 * stops the chain with its SubCode and Message.
 */
namespace Jalnotec.Cart.Services.Handlers.GetCartLineHandler
{
    using Jalnotec.Cart.Services.Parameters;
    using Jalnotec.Cart.Services.Pipelines;
    using Jalnotec.Cart.Services.Pipelines.Parameters;
    using Jalnotec.Cart.Services.Results;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Services.Handlers;

    [DependencyName(nameof(CreateGetCartLineResult))]
    public sealed class CreateGetCartLineResult : HandlerBase<GetCartLineParameter, GetCartLineResult>
    {
        private readonly ICartPipeline cartPipeline;

        public CreateGetCartLineResult(ICartPipeline cartPipeline)
        {
            this.cartPipeline = cartPipeline;
        }

        public override int Order => 800;

        public override GetCartLineResult Execute(IUnitOfWork unitOfWork, GetCartLineParameter parameter, GetCartLineResult result)
        {
            var createGetCartLineResultResult = this.cartPipeline.CreateGetCartLineResult(new CreateGetCartLineResultParameter
            {
                GetCartResult = result.GetCartResult,
                CartLine = result.CartLine,
                ProductDto = result.ProductDto
            });

            if (createGetCartLineResultResult.ResultCode != Core.Services.ResultCode.Success)
            {
                return this.CreateErrorServiceResult(result, createGetCartLineResultResult.SubCode, createGetCartLineResultResult.Message);
            }

            // On success the handler's result object is replaced by the one the pipeline built.
            // Later handlers and the caller then see only what that object carries, not values set
            // on the earlier result.
            result = createGetCartLineResultResult.GetCartLineResult;
            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
