/*
 * When the parameter asks for frequently purchased products, fetches them through the catalog
 * pipeline and writes their ERP numbers into the parameter, so later handlers treat the request as
 * a lookup by ERP number. The pipeline result is kept on the collection result. A failed pipeline
 * call ends the chain with an error result that carries the pipeline's sub code and message.
 */
namespace Jalnotec.Catalog.Services.Handlers.GetProductCollectionHandler
{
    using Jalnotec.Catalog.Services.Parameters;
    using Jalnotec.Catalog.Services.Pipelines;
    using Jalnotec.Catalog.Services.Pipelines.Parameters;
    using Jalnotec.Catalog.Services.Results;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Services;
    using Jalnotec.Core.Services.Handlers;

    [DependencyName("GetFrequentlyPurchased")]
    public sealed class GetFrequentlyPurchased : HandlerBase<GetProductCollectionParameter, GetProductCollectionResult>
    {
        private ICatalogPipeline catalogPipeline;

        public GetFrequentlyPurchased(ICatalogPipeline catalogPipeline)
        {
            this.catalogPipeline = catalogPipeline;
        }

        public override int Order
        {
            get { return 575; }
        }

        public override GetProductCollectionResult Execute(IUnitOfWork unitOfWork, GetProductCollectionParameter parameter, GetProductCollectionResult result)
        {
            // Without the flag the handler changes nothing and just forwards to the next handler.
            if (!parameter.GetFrequentlyPurchased)
            {
                return this.NextHandler.Execute(unitOfWork, parameter, result);
            }

            var getFrequentlyPurchasedProductsResult = this.catalogPipeline.GetFrequentlyPurchasedProducts(new GetFrequentlyPurchasedProductsParameter());

            if (getFrequentlyPurchasedProductsResult.ResultCode != ResultCode.Success)
            {
                return this.CreateErrorServiceResult<GetProductCollectionResult>(result, getFrequentlyPurchasedProductsResult.SubCode, getFrequentlyPurchasedProductsResult.Message);
            }

            // This replaces any ERP numbers the caller supplied. DetermineFindMethod, at Order 600
            // against this handler's 575, reads this list to set LookupByErpNumbers.
            parameter.ErpNumbers = getFrequentlyPurchasedProductsResult.ProductErpNumbers;

            result.GetFrequentlyPurchasedProductsResult = getFrequentlyPurchasedProductsResult;

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
