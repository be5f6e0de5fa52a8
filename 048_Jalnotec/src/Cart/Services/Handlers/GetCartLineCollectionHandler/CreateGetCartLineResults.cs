/*
 * Turns each materialized cart line and its product DTO into a cart line result by calling the
 * cart pipeline, and collects them in GetCartLineResults. It reads CartLines written by
 * ExecuteQuery and GetProductCollectionResult written by GetProducts, so both must be set first.
 * The first pipeline failure ends the chain with that failure's SubCode and Message.
 */
namespace Jalnotec.Cart.Services.Handlers.GetCartLineCollectionHandler
{
    using System.Linq;
    using Jalnotec.Cart.Services.Parameters;
    using Jalnotec.Cart.Services.Pipelines;
    using Jalnotec.Cart.Services.Pipelines.Parameters;
    using Jalnotec.Cart.Services.Results;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Services.Handlers;
    using Jalnotec.Data.Entities;

    [DependencyName(nameof(CreateGetCartLineResults))]
    public sealed class CreateGetCartLineResults : HandlerBase<GetCartLineCollectionParameter, GetCartLineCollectionResult>
    {
        private readonly ICartPipeline cartPipeline;

        public CreateGetCartLineResults(ICartPipeline cartPipeline)
        {
            this.cartPipeline = cartPipeline;
        }

        public override int Order => 1100;

        public override GetCartLineCollectionResult Execute(IUnitOfWork unitOfWork, GetCartLineCollectionParameter parameter, GetCartLineCollectionResult result)
        {
            foreach (var cartLine in result.CartLines)
            {
                // DTOs are matched to lines by OrderLineId with a linear search for each line. A
                // line with no matching DTO adds no result and raises no error.
                var productDto = result.GetProductCollectionResult.ProductDtos.FirstOrDefault(p => p.OrderLineId == cartLine.Id);
                if (productDto != null)
                {
                    var createGetCartLineResultResult = this.cartPipeline.CreateGetCartLineResult(new CreateGetCartLineResultParameter
                    {
                        GetCartResult = result.GetCartResult,
                        CartLine = cartLine,
                        ProductDto = productDto
                    });

                    if (createGetCartLineResultResult.ResultCode != Core.Services.ResultCode.Success)
                    {
                        return this.CreateErrorServiceResult(result, createGetCartLineResultResult.SubCode, createGetCartLineResultResult.Message);
                    }

                    // Results are added in CartLines order, so they keep the sort and paging
                    // applied to the query.
                    result.GetCartLineResults.Add(createGetCartLineResultResult.GetCartLineResult);
                }
            }

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
