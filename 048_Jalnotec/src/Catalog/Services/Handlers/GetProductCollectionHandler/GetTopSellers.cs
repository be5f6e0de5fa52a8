/*
 * When top sellers are requested, asks the catalog pipeline for them using the parameter's top
 * seller category, persona and maximum-results settings, and puts the returned product DTOs
 * straight onto the result as a read-only list. Unlike the recently viewed and purchased handlers,
 * it fills ProductDtos itself instead of setting ERP numbers. ReturnTopSellers, at Order 535, then
 * returns that result without calling any further handler.
 */
namespace Jalnotec.Catalog.Services.Handlers.GetProductCollectionHandler
{
    using System.Linq;
    using Jalnotec.Catalog.Services.Parameters;
    using Jalnotec.Catalog.Services.Pipelines;
    using Jalnotec.Catalog.Services.Pipelines.Parameters;
    using Jalnotec.Catalog.Services.Results;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Services;
    using Jalnotec.Core.Services.Handlers;

    [DependencyName("GetTopSellers")]
    public sealed class GetTopSellers : HandlerBase<GetProductCollectionParameter, GetProductCollectionResult>
    {
        private ICatalogPipeline catalogPipeline;

        public GetTopSellers(ICatalogPipeline catalogPipeline)
        {
            this.catalogPipeline = catalogPipeline;
        }

        public override int Order
        {
            get { return 525; }
        }

        public override GetProductCollectionResult Execute(IUnitOfWork unitOfWork, GetProductCollectionParameter parameter, GetProductCollectionResult result)
        {
            if (!parameter.GetTopSellers)
            {
                return this.NextHandler.Execute(unitOfWork, parameter, result);
            }

            // Null category or persona collections stay null rather than becoming empty lists.
            // Only the first of the BrandIds is passed on, so a request with two brands filters by
            // the first one alone.
            var getTopSellerProductsResult = this.catalogPipeline.GetTopSellerProducts(
                new GetTopSellerProductsParameter
                {
                    CategoryIds = parameter.TopSellersCategoryIds?.ToList(),
                    PersonaIds = parameter.TopSellersPersonaIds?.ToList(),
                    MaxResults = parameter.TopSellersMaxResults,
                    BrandId = parameter.BrandIds?.FirstOrDefault(),
                    GetBrand = parameter.GetBrand,
                    MakeBrandUrls = parameter.MakeBrandUrls
                });

            if (getTopSellerProductsResult.ResultCode != ResultCode.Success)
            {
                // A failed pipeline call ends the chain here, with the pipeline's sub code and
                // message.
                return this.CreateErrorServiceResult<GetProductCollectionResult>(result, getTopSellerProductsResult.SubCode, getTopSellerProductsResult.Message);
            }

            result.ProductDtos = getTopSellerProductsResult.TopSellerProductDtos.AsReadOnly();

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
