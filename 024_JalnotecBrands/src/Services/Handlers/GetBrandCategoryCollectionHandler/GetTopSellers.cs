// ReSharper disable once CheckNamespace
namespace Jalnotec.Brands.Services.Handlers.GetBrandCategoryCollectionHandler
{
    using System.Linq;
    using Jalnotec.Brands.Services.Parameters;
    using Jalnotec.Brands.Services.Results;
    using Jalnotec.Catalog.Services.Pipelines;
    using Jalnotec.Catalog.Services.Pipelines.Parameters;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Services;
    using Jalnotec.Core.Services.Handlers;
    using Jalnotec.Core.SystemSetting.Groups.Catalog;
    using Jalnotec.Core.Interfaces.Dependency;

    /// <summary>
    /// Runs at order 1300, after GetSubCategories at 1200 has filled SubCategories. It gives each
    /// top-level result that has subcategories but no featured image the image of a top-selling
    /// product from its direct subcategories, or the not-found image.
    /// </summary>
    [DependencyName("GetTopSellers")]
    public sealed class GetTopSellers : HandlerBase<GetBrandCategoryCollectionParameter, GetBrandCategoryCollectionResult>
    {
        private readonly ICatalogPipeline catalogPipeline;
        private readonly CatalogGeneralSettings catalogGeneralSettings;

        public override int Order => 1300;

        public GetTopSellers(ICatalogPipeline catalogPipeline, CatalogGeneralSettings catalogGeneralSettings)
        {
            this.catalogPipeline = catalogPipeline;
            this.catalogGeneralSettings = catalogGeneralSettings;
        }

        public override GetBrandCategoryCollectionResult Execute(IUnitOfWork unitOfWork, GetBrandCategoryCollectionParameter parameter, GetBrandCategoryCollectionResult result)
        {
            // Results without subcategories are skipped, and an already set FeaturedImagePath is
            // kept.
            foreach (var categoryResult in result.GetBrandCategoryResults.Where(o => o.SubCategories.Any()))
            {
                if (categoryResult.FeaturedImagePath.IsNotBlank())
                {
                    continue;
                }

                // Only direct subcategory ids are passed, not deeper levels; at most one product
                // is requested, with DisableRandom set.
                var getTopSellerProductsResult = this.catalogPipeline.GetTopSellerProducts(new GetTopSellerProductsParameter
                {
                    BrandId = parameter.BrandId,
                    CategoryIds = categoryResult.SubCategories.Select(o => o.CategoryId).ToList(),
                    DisableRandom = true,
                    MaxResults = 1
                });

                // A failure ends the chain at once, so later categories stay unchanged while
                // earlier ones keep their new images.
                if (getTopSellerProductsResult.ResultCode != ResultCode.Success)
                {
                    return this.CreateErrorServiceResult(result, getTopSellerProductsResult.SubCode, getTopSellerProductsResult.Message);
                }

                // A null or empty product list falls back to the configured not-found image, and
                // the alt text is left as it was.
                var productDto = getTopSellerProductsResult.TopSellerProductDtos?.FirstOrDefault();
                if (productDto != null)
                {
                    categoryResult.FeaturedImagePath = productDto.MediumImagePath;
                    categoryResult.FeaturedImageAltText = productDto.AltText;
                }
                else
                {
                    categoryResult.FeaturedImagePath = this.catalogGeneralSettings.NotFoundMediumImagePath;
                }
            }

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
