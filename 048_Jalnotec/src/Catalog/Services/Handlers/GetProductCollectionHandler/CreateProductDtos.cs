/*
 * Turns the products already loaded on the result into product DTOs through the catalog pipeline,
 * as one step in the product-collection handler chain. It builds one pipeline parameter from two
 * sources: the request's flags and filters, and the data earlier steps stored on the result
 * (products, product settings, search DTOs and the search flag). On failure the chain stops with
 * the pipeline's sub-code and message. On success the DTOs are stored on the result and the next
 * handler runs.
 */
using System.Linq;
using Jalnotec.Catalog.Services.Parameters;
using Jalnotec.Catalog.Services.Pipelines;
using Jalnotec.Catalog.Services.Pipelines.Parameters;
using Jalnotec.Catalog.Services.Results;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;

namespace Jalnotec.Catalog.Services.Handlers.GetProductCollectionHandler
{
    [DependencyName("CreateProductDtos")]
    public sealed class CreateProductDtos : HandlerBase<GetProductCollectionParameter, GetProductCollectionResult>
    {
        private readonly ICatalogPipeline _catalogPipeline;

        public CreateProductDtos(ICatalogPipeline catalogPipeline)
        {
            _catalogPipeline = catalogPipeline;
        }

        /// <summary>
        /// An order of 1100 is above ExecuteQuery's 1000, and this step reads the result.Products
        /// list that ExecuteQuery fills.
        /// </summary>
        public override int Order => 1100;

        public override GetProductCollectionResult Execute(IUnitOfWork unitOfWork, GetProductCollectionParameter parameter, GetProductCollectionResult result)
        {
            // Only the first brand id and the first product line id are passed on, and each is
            // null when its list is null. For example, BrandIds {b1, b2} gives BrandId b1. The
            // price and availability parameter lists are copied into new lists, or replaced by
            // empty lists when null, so the pipeline never receives null for them.
            var createProductDtosResult = _catalogPipeline.CreateProductDtos(new CreateProductDtosParameter(parameter)
            {
                ReplaceProducts = parameter.ReplaceProducts,
                IgnoreIsConfigured = parameter.IgnoreIsConfigured,
                IgnoreCantBuy = parameter.IgnoreCantBuy,
                SkipLoadingConfigurations = parameter.SkipLoadingConfigurations,
                IsConfigurationRequest = parameter.IsConfigurationRequest,
                IsRelatedProductsRequest = parameter.IsRelatedProductsRequest,
                FoundWithSearch = result.FindWithSearch,
                CategoryId = parameter.CategoryId,
                BrandId = parameter.BrandIds?.FirstOrDefault(),
                ProductLineId = parameter.ProductLineIds?.FirstOrDefault(),
                GetProductSettingsResult = result.GetProductSettingsResult,
                Products = result.Products,
                GetProductPriceParameters = parameter.PriceParameters?.ToList() ?? new(),
                GetProductAvailabilityParameters = parameter.GetProductAvailabilityParameters?.ToList() ?? new(),
                SearchResultProductDtos = result.SearchResultProductDtos,
                ExcludeAvailability = parameter.ExcludeAvailability,
                ExcludeCustomProperties = parameter.ExcludeCustomProperties,
                UnitOfMeasure = parameter.UnitOfMeasure,
                GetBrand = parameter.GetBrand,
                MakeBrandUrl = parameter.MakeBrandUrls,
                GetBadges = parameter.GetBadges,
                GetReplacementProduct = parameter.GetReplacementProduct
            });

            // A failed DTO build ends the chain here, so later handlers never see a result without
            // ProductDtos.
            if (createProductDtosResult.ResultCode != ResultCode.Success)
            {
                return CreateErrorServiceResult(result, createProductDtosResult.SubCode, createProductDtosResult.Message);
            }

            // ToList copies the returned sequence into a new list before it is wrapped read-only
            // on the result.
            result.ProductDtos = createProductDtosResult.ProductDtos.ToList().AsReadOnly();
            return NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
