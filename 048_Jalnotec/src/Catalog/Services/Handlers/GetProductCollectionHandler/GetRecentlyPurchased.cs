/*
 * When the parameter asks for recently purchased products, gets them through the catalog pipeline
 * and puts the keys of that result into parameter.ErpNumbers, so the request continues as an ERP
 * number lookup. A failed pipeline call returns an error result and stops the chain. Otherwise the
 * pipeline result is stored on the collection result.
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

    [DependencyName("GetRecentlyPurchased")]
    public sealed class GetRecentlyPurchased : HandlerBase<GetProductCollectionParameter, GetProductCollectionResult>
    {
        private ICatalogPipeline catalogPipeline;

        public GetRecentlyPurchased(ICatalogPipeline catalogPipeline)
        {
            this.catalogPipeline = catalogPipeline;
        }

        public override int Order
        {
            get { return 585; }
        }

        public override GetProductCollectionResult Execute(IUnitOfWork unitOfWork, GetProductCollectionParameter parameter, GetProductCollectionResult result)
        {
            if (!parameter.GetRecentlyPurchased)
            {
                return this.NextHandler.Execute(unitOfWork, parameter, result);
            }

            var getRecentlyPurchasedProductsResult = this.catalogPipeline.GetRecentlyPurchasedProducts(new GetRecentlyPurchasedProductsParameter());

            if (getRecentlyPurchasedProductsResult.ResultCode != ResultCode.Success)
            {
                return this.CreateErrorServiceResult<GetProductCollectionResult>(result, getRecentlyPurchasedProductsResult.SubCode, getRecentlyPurchasedProductsResult.Message);
            }

            // The keys of RecentlyPurchasedProducts become the ERP number list and overwrite
            // anything set earlier. At Order 585 this handler comes after the frequently purchased
            // handler at 575. If the chain runs in ascending Order, this list wins when both flags
            // are set.
            parameter.ErpNumbers = getRecentlyPurchasedProductsResult.RecentlyPurchasedProducts.Select(o => o.Key).ToList();

            result.GetRecentlyPurchasedProductsResult = getRecentlyPurchasedProductsResult;

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
