/*
 * Loads top-selling products for a single requested brand through the catalog pipeline and stores
 * them on result.TopSellerProducts for CreateGetBrandResults to pass on. A pipeline failure ends
 * the chain with its sub-code and message.
 */
using Jalnotec.Brands.Services.Parameters;
using Jalnotec.Brands.Services.Results;
using Jalnotec.Catalog.Services.Pipelines;
using Jalnotec.Catalog.Services.Pipelines.Parameters;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;

namespace Jalnotec.Brands.Services.Handlers.GetBrandCollectionHandler
{
    [DependencyName(nameof(GetTopSellers))]
    public sealed class GetTopSellers : HandlerBase<GetBrandCollectionParameter, GetBrandCollectionResult>
    {
        private readonly ICatalogPipeline catalogPipeline;

        public override int Order => 900;

        public GetTopSellers(ICatalogPipeline catalogPipeline)
        {
            this.catalogPipeline = catalogPipeline;
        }

        public override GetBrandCollectionResult Execute(IUnitOfWork unitOfWork, GetBrandCollectionParameter parameter, GetBrandCollectionResult result)
        {
            // A request without BrandId skips this even with GetTopSellers set;
            // CreateGetBrandResults further requires exactly one loaded brand.
            if (!parameter.GetTopSellers || parameter.BrandId == null)
            {
                return this.NextHandler.Execute(unitOfWork, parameter, result);
            }

            var getTopSellerProductsResult = this.catalogPipeline.GetTopSellerProducts(new GetTopSellerProductsParameter { BrandId = parameter.BrandId, MakeBrandUrls = true });
            if (getTopSellerProductsResult.ResultCode != ResultCode.Success)
            {
                return this.CreateErrorServiceResult<GetBrandCollectionResult>(result, getTopSellerProductsResult.SubCode, getTopSellerProductsResult.Message);
            }

            // The products are stored as a read-only view, so later handlers can read them but not
            // add to them through this property.
            result.TopSellerProducts = getTopSellerProductsResult.TopSellerProductDtos.AsReadOnly();

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
