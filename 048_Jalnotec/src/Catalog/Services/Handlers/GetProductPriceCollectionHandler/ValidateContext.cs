/*
 * Starts the price-collection chain. First it checks that the current context may see both
 * products and prices. Then it loads each requested product, asks the catalog pipeline whether
 * that product's price may be shown, and records each accepted parameter and product pair for
 * later steps. Any failure aborts the whole request, so one missing product or one hidden price
 * means no prices are returned for any product.
 */
using Jalnotec.Catalog.Services.Parameters;
using Jalnotec.Catalog.Services.Pipelines;
using Jalnotec.Catalog.Services.Pipelines.Parameters;
using Jalnotec.Catalog.Services.Results;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Providers;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Data.Entities;

namespace Jalnotec.Catalog.Services.Handlers.GetProductPriceCollectionHandler
{
    [DependencyName("ValidateContext")]
    public sealed class ValidateContext : HandlerBase<GetProductPriceCollectionParameter, GetProductPriceCollectionResult>
    {
        private readonly ICatalogPipeline _catalogPipeline;
        private readonly IProductService _productService;

        public ValidateContext(ICatalogPipeline catalogPipeline, IProductService productService)
        {
            _catalogPipeline = catalogPipeline;
            _productService = productService;
        }

        public override int Order => 500;

        public override GetProductPriceCollectionResult Execute(IUnitOfWork unitOfWork, GetProductPriceCollectionParameter parameter, GetProductPriceCollectionResult result)
        {
            // Settings are fetched once and reused for every product through
            // CanShowPriceParameter.
            var settingsResult = _productService.GetSettings(new GetSettingsParameter());
            if (settingsResult.ResultCode != ResultCode.Success)
            {
                return CreateErrorServiceResult(result, settingsResult.SubCode, settingsResult.Message);
            }

            // Both permissions are required. This Forbidden result carries no message, unlike the
            // per-product Forbidden below.
            if (!settingsResult.CanSeeProducts || !settingsResult.CanSeePrices)
            {
                return CreateErrorServiceResult(result, SubCode.Forbidden);
            }

            var productRepository = unitOfWork.GetRepository<Product>();
            foreach (var productPriceParameter in parameter.GetProductPriceParameters)
            {
                // Each product is loaded by id from the unit of work's repository, and an id with
                // no row fails the whole request as not found.
                var product = productRepository.Get(productPriceParameter.ProductId);
                if (product == null)
                {
                    return CreateErrorServiceResult(result, SubCode.NotFound, MessageProvider.Current.Product_NotFound);
                }

                var canShowPriceResult = _catalogPipeline.CanShowPrice(new CanShowPriceParameter(product, settingsResult));
                // A pipeline error is kept apart from a successful answer of "no": the first
                // passes on the pipeline's code, and the second becomes Forbidden below.
                if (canShowPriceResult.ResultCode != ResultCode.Success)
                {
                    return CreateErrorServiceResult(result, canShowPriceResult.SubCode, canShowPriceResult.Message);
                }

                if (!canShowPriceResult.CanShowPrice)
                {
                    return CreateErrorServiceResult(result, SubCode.Forbidden, MessageProvider.Current.Forbidden);
                }

                // The pairs are keyed by the price parameter, and later steps walk them to build
                // pricing inputs and DTOs.
                result.GetProductPriceParameterProducts.Add(productPriceParameter, product);
            }

            return NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
