/*
 * When recently viewed products are requested, fetches them through the catalog pipeline and
 * stores that result on the collection result. It then rewrites parameter.ErpNumbers from the keys
 * of the result's Products, so later handlers look the products up by ERP number. A pipeline
 * failure ends the chain with an error result built from the pipeline's sub code and message.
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

    [DependencyName("GetRecentlyViewed")]
    public sealed class GetRecentlyViewed : HandlerBase<GetProductCollectionParameter, GetProductCollectionResult>
    {
        private ICatalogPipeline catalogPipeline;

        public GetRecentlyViewed(ICatalogPipeline catalogPipeline)
        {
            this.catalogPipeline = catalogPipeline;
        }

        public override int Order
        {
            get { return 550; }
        }

        public override GetProductCollectionResult Execute(IUnitOfWork unitOfWork, GetProductCollectionParameter parameter, GetProductCollectionResult result)
        {
            // Without the flag there is no pipeline call and the parameter stays as it is.
            if (!parameter.GetRecentlyViewed)
            {
                return this.NextHandler.Execute(unitOfWork, parameter, result);
            }

            var getRecentlyViewedProductsResult = this.catalogPipeline.GetRecentlyViewedProducts(new GetRecentlyViewedProductsParameter());

            if (getRecentlyViewedProductsResult.ResultCode != ResultCode.Success)
            {
                return this.CreateErrorServiceResult<GetProductCollectionResult>(result, getRecentlyViewedProductsResult.SubCode, getRecentlyViewedProductsResult.Message);
            }

            // This overwrites ErpNumbers. The purchased-products handlers, at the higher Order
            // values 575 and 585, write to the same list.
            parameter.ErpNumbers = getRecentlyViewedProductsResult.Products.Select(o => o.Key).ToList();

            result.GetRecentlyViewedProductsResult = getRecentlyViewedProductsResult;

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
