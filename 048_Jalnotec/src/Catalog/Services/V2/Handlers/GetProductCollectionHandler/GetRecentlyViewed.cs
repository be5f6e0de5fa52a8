/*
 * When the request asks for recently viewed products, fetches them through the catalog pipeline
 * and passes their keys on as ERP numbers for the next handler. A pipeline failure becomes an
 * error result, and an empty list returns the result without calling the next handler.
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

    [DependencyName(nameof(GetRecentlyViewed))]
    public sealed class GetRecentlyViewed : HandlerBase<GetProductCollectionParameter, GetProductCollectionResult>
    {
        private readonly Lazy<ICatalogPipeline> catalogPipeline;

        public GetRecentlyViewed(Lazy<ICatalogPipeline> catalogPipeline)
        {
            this.catalogPipeline = catalogPipeline;
        }

        public override int Order => 1200;

        public override GetProductCollectionResult Execute(
            IUnitOfWork unitOfWork,
            GetProductCollectionParameter parameter,
            GetProductCollectionResult result)
        {
            if (!parameter.GetRecentlyViewed)
            {
                return this.NextHandler.Execute(unitOfWork, parameter, result);
            }

            // The parameter is created empty, so nothing from this request is passed to the
            // pipeline. Its result stays on the result object even when the call fails.
            result.GetRecentlyViewedProductsResult = this.catalogPipeline.Value.GetRecentlyViewedProducts(new GetRecentlyViewedProductsParameter());
            if (result.GetRecentlyViewedProductsResult.ResultCode != ResultCode.Success)
            {
                return this.CreateErrorServiceResult(result, result.GetRecentlyViewedProductsResult.SubCode, result.GetRecentlyViewedProductsResult.Message);
            }

            if (result.GetRecentlyViewedProductsResult.Products.IsNullOrEmpty())
            {
                return result;
            }

            // Unlike the recently purchased handler, this one does not de-duplicate keys; they
            // keep the order in which the pipeline returns them.
            parameter.ProductErpNumbers = result.GetRecentlyViewedProductsResult.Products.Select(o => o.Key).ToList();

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
