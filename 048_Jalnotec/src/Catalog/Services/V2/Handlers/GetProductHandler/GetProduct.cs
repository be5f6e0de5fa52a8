/*
 * Loads a single product by running the product collection service with parameters built from the
 * get-product request, and stores it on result.ProductDto for later handlers. The product is
 * accepted only when exactly one is found and it is active.
 */
namespace Jalnotec.Catalog.Services.V2.Handlers.GetProductHandler
{
    using System.Linq;

    using Jalnotec.Catalog.Services.V2.Parameters;
    using Jalnotec.Catalog.Services.V2.Results;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Providers;
    using Jalnotec.Core.Services;
    using Jalnotec.Core.Services.Handlers;

    [DependencyName(nameof(GetProduct))]
    public sealed class GetProduct : HandlerBase<GetProductParameter, GetProductResult>
    {
        private readonly IProductService productService;

        public GetProduct(IProductService productService)
        {
            this.productService = productService;
        }

        public override int Order => 500;

        public override GetProductResult Execute(IUnitOfWork unitOfWork, GetProductParameter parameter, GetProductResult result)
        {
            var getProductCollectionResult =
                this.productService.GetProductCollection(new GetProductCollectionParameter(parameter));
            // Errors from the collection service are passed through with their own sub-code and
            // message.
            if (getProductCollectionResult.ResultCode != ResultCode.Success)
            {
                return this.CreateErrorServiceResult(result, getProductCollectionResult.SubCode, getProductCollectionResult.Message);
            }

            // Zero matches and more than one match both count as not found, so an ambiguous
            // request never picks one of the matches.
            if (getProductCollectionResult.ProductDtos.Count != 1)
            {
                return this.CreateErrorServiceResult(result, SubCode.ProductNotFound, MessageProvider.Current.Product_NotFound);
            }

            var productDto = getProductCollectionResult.ProductDtos.First();
            // An inactive product gets the same not-found error as a missing one, so callers
            // cannot tell the two apart.
            if (!productDto.IsActive)
            {
                return this.CreateErrorServiceResult(result, SubCode.ProductNotFound, MessageProvider.Current.Product_NotFound);
            }

            result.ProductDto = productDto;

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
