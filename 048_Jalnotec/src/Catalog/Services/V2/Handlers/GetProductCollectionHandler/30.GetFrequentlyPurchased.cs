/*
 * Optionally replaces the requested products with frequently purchased ones. When the request asks
 * for them, the catalog pipeline supplies ERP numbers, which are written to ProductErpNumbers for
 * later handlers. A pipeline error ends the chain with that error, and an empty list ends it with
 * the result unchanged.
 */
using Jalnotec.Catalog.Services.Pipelines;
using Jalnotec.Catalog.Services.Pipelines.Parameters;
using Jalnotec.Catalog.Services.V2.Parameters;
using Jalnotec.Catalog.Services.V2.Results;
using Jalnotec.Common.Extensions;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;
using System;

namespace Jalnotec.Catalog.Services.V2.Handlers.GetProductCollectionHandler
{
    [DependencyName("GetFrequentlyPurchased")]
    public sealed class GetFrequentlyPurchased : HandlerBase<GetProductCollectionParameter, GetProductCollectionResult>
    {
        private readonly Lazy<ICatalogPipeline> catalogPipeline;

        public GetFrequentlyPurchased(Lazy<ICatalogPipeline> catalogPipeline)
        {
            this.catalogPipeline = catalogPipeline;
        }

        public override int Order => 900;

        public override GetProductCollectionResult Execute(IUnitOfWork unitOfWork, GetProductCollectionParameter parameter, GetProductCollectionResult result)
        {
            if (!parameter.GetFrequentlyPurchased)
            {
                return this.NextHandler.Execute(unitOfWork, parameter, result);
            }

            // The pipeline is called with a parameter built with no arguments.
            result.GetFrequentlyPurchasedProductsResult = this.catalogPipeline.Value.GetFrequentlyPurchasedProducts(new GetFrequentlyPurchasedProductsParameter());

            if (result.GetFrequentlyPurchasedProductsResult.ResultCode != ResultCode.Success)
            {
                return this.CreateErrorServiceResult(result, result.GetFrequentlyPurchasedProductsResult.SubCode, result.GetFrequentlyPurchasedProductsResult.Message);
            }

            // With no frequently purchased products, the chain stops without calling later
            // handlers, so no product data is loaded.
            if (result.GetFrequentlyPurchasedProductsResult.ProductErpNumbers.IsNullOrEmpty())
            {
                return result;
            }

            // Any ERP numbers already on the parameter are overwritten.
            parameter.ProductErpNumbers = result.GetFrequentlyPurchasedProductsResult.ProductErpNumbers;

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
