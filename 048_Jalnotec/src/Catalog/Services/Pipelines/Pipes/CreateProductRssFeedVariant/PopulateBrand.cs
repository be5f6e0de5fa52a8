/*
 * Copies the child product's brand name onto the variant without checking it. The item-level brand
 * pipe later ignores blank variant brands when it looks for a single shared brand.
 */
using Jalnotec.Catalog.Services.Pipelines.Parameters;
using Jalnotec.Catalog.Services.Pipelines.Results;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.Pipelines;

namespace Jalnotec.Catalog.Services.Pipelines.Pipes.CreateProductRssFeedVariant
{
    public sealed class PopulateBrand : IPipe<CreateProductRssFeedVariantParameter, CreateProductRssFeedVariantResult>, IDependency
    {
        public int Order
        {
            get
            {
                return 500;
            }
        }

        public CreateProductRssFeedVariantResult Execute(IUnitOfWork unitOfWork, CreateProductRssFeedVariantParameter parameter, CreateProductRssFeedVariantResult result)
        {
            // A null or blank BrandName is stored as is.
            result.ProductRssFeedVariant.Brand = parameter.Product.BrandName;
            
            return result;
        }
    }
}
