/*
 * Gets a single variant child by running the variant-child-collection service with a parameter
 * built from this one. It accepts the outcome only when exactly one DTO comes back and that DTO is
 * active. Otherwise it reports the product as not found. Errors from the collection call are
 * passed through unchanged.
 */
using System.Linq;
using Jalnotec.Catalog.Services.V2.Parameters;
using Jalnotec.Catalog.Services.V2.Results;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Providers;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;

namespace Jalnotec.Catalog.Services.V2.Handlers.GetVariantChildHandler
{
    [DependencyName("GetVariantChild")]
    public sealed class GetVariantChild : HandlerBase<GetVariantChildParameter, GetVariantChildResult>
    {
        private readonly IProductService productService;

		public GetVariantChild(IProductService productService)
        {
            this.productService = productService;
        }

        public override int Order => 500;

        public override GetVariantChildResult Execute(IUnitOfWork unitOfWork, GetVariantChildParameter parameter, GetVariantChildResult result)
        {
            var getVariantChildCollectionResult = this.productService.GetVariantChildCollection(new GetVariantChildCollectionParameter(parameter));
            // A collection error, such as forbidden access or a validation failure, keeps its
            // SubCode and Message.
            if (getVariantChildCollectionResult.ResultCode != ResultCode.Success)
            {
                return this.CreateErrorServiceResult(result, getVariantChildCollectionResult.SubCode, getVariantChildCollectionResult.Message);
            }
			// If ProductDtos is null, the count compares as not equal to 1. So null, zero results,
			// more than one result and an inactive product all give ResourceNotExists.
			if (getVariantChildCollectionResult.ProductDtos?.Count != 1 || !getVariantChildCollectionResult.ProductDtos.First().IsActive)
			{
                return this.CreateErrorServiceResult(result, SubCode.ResourceNotExists, MessageProvider.Current.Product_NotFound);
			}
            result.ProductDto = getVariantChildCollectionResult.ProductDtos.First();
			return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
