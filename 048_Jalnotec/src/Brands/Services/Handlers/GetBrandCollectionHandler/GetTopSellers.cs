/*
 * Fetches top-selling products for one brand through the catalog pipeline and stores them in
 * result.TopSellerProducts, from which CreateGetBrandResults passes them on. It runs only when the
 * caller asked for top sellers and named a single BrandId. A failed catalog call ends the chain
 * with the catalog's error.
 */
using Jalnotec.Brands.Services.Parameters;
using Jalnotec.Brands.Services.Pipelines;
using Jalnotec.Brands.Services.Pipelines.Parameters;
using Jalnotec.Brands.Services.Results;
using Jalnotec.Catalog.Services.Pipelines;
using Jalnotec.Catalog.Services.Pipelines.Parameters;
using Jalnotec.Common.Extensions;
using Jalnotec.Core.Context;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Interfaces.Localization;
using Jalnotec.Core.Localization;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Repositories.Interfaces;

namespace Jalnotec.Brands.Services.Handlers.GetBrandCollectionHandler
{
    [DependencyName("GetTopSellers")]
    public sealed class GetTopSellers : HandlerBase<GetBrandCollectionParameter, GetBrandCollectionResult>
    {
        private readonly ICatalogPipeline catalogPipeline;

        public GetTopSellers(ICatalogPipeline catalogPipeline)
        {
            this.catalogPipeline = catalogPipeline;
        }

        public override int Order
        {
            get
            {
                return 900;
            }
        }

        public override GetBrandCollectionResult Execute(IUnitOfWork unitOfWork, GetBrandCollectionParameter parameter, GetBrandCollectionResult result)
        {
            // Without a BrandId there is no single brand to ask about, so a brand listing gets no
            // top sellers even when GetTopSellers is true.
            if (!parameter.GetTopSellers || !parameter.BrandId.HasValue)
            {
                return NextHandler.Execute(unitOfWork, parameter, result);
            }

            var topSellerProductResult = catalogPipeline.GetTopSellerProducts(new GetTopSellerProductsParameter
            {
                BrandId = parameter.BrandId,
                MakeBrandUrls = true
            });
            // The catalog result's SubCode and Message are copied unchanged into this handler's
            // error result.
            if (topSellerProductResult.ResultCode != ResultCode.Success)
            {
                return this.CreateErrorServiceResult<GetBrandCollectionResult>(result, topSellerProductResult.SubCode, topSellerProductResult.Message);
            }

            // The catalog's list is stored as a read-only view.
            result.TopSellerProducts = topSellerProductResult.TopSellerProductDtos.AsReadOnly();

            return NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
