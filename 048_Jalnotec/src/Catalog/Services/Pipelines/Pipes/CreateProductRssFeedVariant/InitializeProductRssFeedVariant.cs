/*
 * Starts a product RSS feed variant by creating a new variant DTO on the result with the product's
 * ErpNumber as its Sku, ready for later pipes such as PopulateImageLink to fill in.
 */
using Jalnotec.Catalog.Services.Pipelines.Parameters;
using Jalnotec.Catalog.Services.Pipelines.Results;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Plugins.Pipelines;

namespace Jalnotec.Catalog.Services.Pipelines.Pipes.CreateProductRssFeedVariant
{
    public sealed class InitializeProductRssFeedVariant : IPipe<CreateProductRssFeedVariantParameter, CreateProductRssFeedVariantResult>
    {
        public int Order { get { return 100; } }

        public CreateProductRssFeedVariantResult Execute(IUnitOfWork unitOfWork, CreateProductRssFeedVariantParameter parameter, CreateProductRssFeedVariantResult result)
        {
            result.ProductRssFeedVariant = new Catalog.Services.Dtos.ProductRssFeedVariant()
            {
                Sku = parameter.Product.ErpNumber
            };

            return result;
        }
    }
}
