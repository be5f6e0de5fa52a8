/*
 * When the request asks for recently purchased products, fetches them through the catalog pipeline
 * and passes their keys on as ERP numbers for the next handler to load. The pipeline result is
 * kept on the result object. A failure becomes an error result, and an empty list ends the chain
 * with no products.
 */
namespace Jalnotec.Catalog.Services.V2.Handlers.GetProductCollectionHandler
{
    using System;
    using System.Linq;

    using Jalnotec.Catalog.Services.Pipelines;
    using Jalnotec.Catalog.Services.Pipelines.Parameters;
    using Jalnotec.Catalog.Services.V2.Parameters;
    using Jalnotec.Catalog.Services.V2.Results;
    using Jalnotec.Common.Extensions;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Services;
    using Jalnotec.Core.Services.Handlers;

    [DependencyName(nameof(GetRecentlyPurchased))]
    public sealed class GetRecentlyPurchased : HandlerBase<GetProductCollectionParameter, GetProductCollectionResult>
    {
        private readonly Lazy<ICatalogPipeline> catalogPipeline;

        public GetRecentlyPurchased(Lazy<ICatalogPipeline> catalogPipeline)
        {
            this.catalogPipeline = catalogPipeline;
        }

        public override int Order => 1000;

        public override GetProductCollectionResult Execute(
            IUnitOfWork unitOfWork,
            GetProductCollectionParameter parameter,
            GetProductCollectionResult result)
        {
            if (!parameter.GetRecentlyPurchased)
            {
                return this.NextHandler.Execute(unitOfWork, parameter, result);
            }

            // The parameter is created empty, so nothing from this request's parameter is passed
            // to the pipeline.
            result.GetRecentlyPurchasedProductsResult = this.catalogPipeline.Value.GetRecentlyPurchasedProducts(new GetRecentlyPurchasedProductsParameter());
            // The sub-result is stored before this check, so it stays on the result even when it
            // reports failure.
            if (result.GetRecentlyPurchasedProductsResult.ResultCode != ResultCode.Success)
            {
                return this.CreateErrorServiceResult(result, result.GetRecentlyPurchasedProductsResult.SubCode, result.GetRecentlyPurchasedProductsResult.Message);
            }

            if (result.GetRecentlyPurchasedProductsResult.RecentlyPurchasedProducts.IsNullOrEmpty())
            {
                return result;
            }

            // Keys are de-duplicated, so a key that occurs several times appears once in
            // ProductErpNumbers.
            parameter.ProductErpNumbers = result.GetRecentlyPurchasedProductsResult.RecentlyPurchasedProducts.Select(o => o.Key).Distinct().ToList();

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
