/*
 * Fills the featured image path and alt text of a brand category result. The image record comes
 * from the parameter if one was passed. Otherwise it is the first BrandCategoryImage row matching
 * the brand and category, or else an empty new record. A manual value wins over a dynamic one, and
 * a blank path falls back to the catalog's not-found medium image.
 */
namespace Jalnotec.Brands.Services.Pipelines.Pipes.CreateGetBrandCategoryResult
{
    using System.Linq;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Localization;
    using Jalnotec.Core.Plugins.Pipelines;
    using Jalnotec.Core.SystemSetting.Groups.Catalog;
    using Jalnotec.Data.Entities;
    using Jalnotec.Brands.Services.Pipelines.Parameters;
    using Jalnotec.Brands.Services.Pipelines.Results;

    public sealed class PopulateFeaturedImageFields : IPipe<CreateGetBrandCategoryResultParameter, CreateGetBrandCategoryResultResult>
    {
        private readonly CatalogGeneralSettings catalogGeneralSettings;
        private readonly IEntityTranslationService entityTranslationService;

        public PopulateFeaturedImageFields(CatalogGeneralSettings catalogGeneralSettings, IEntityTranslationService entityTranslationService)
        {
            this.catalogGeneralSettings = catalogGeneralSettings;
            this.entityTranslationService = entityTranslationService;
        }

        public int Order
        {
            get
            {
                return 200;
            }
        }

        public CreateGetBrandCategoryResultResult Execute(IUnitOfWork unitOfWork, CreateGetBrandCategoryResultParameter parameter, CreateGetBrandCategoryResultResult result)
        {
            // With no preloaded image and no matching row, the empty record leads to the not-found
            // image path below.
            var brandCategoryImage = parameter.BrandCategoryImage ?? GetBrandCategoryImage(unitOfWork, parameter.Brand, parameter.Category) ?? new BrandCategoryImage();

            result.GetBrandCategoryResult.FeaturedImagePath = string.IsNullOrWhiteSpace(brandCategoryImage.ManualImagePath) ? brandCategoryImage.DynamicImagePath : brandCategoryImage.ManualImagePath;
            // Example: ManualImagePath is whitespace and DynamicImagePath is null, so the path
            // chosen above is blank and this step replaces it with NotFoundMediumImagePath.
            if (string.IsNullOrWhiteSpace(result.GetBrandCategoryResult.FeaturedImagePath))
            {
                result.GetBrandCategoryResult.FeaturedImagePath = catalogGeneralSettings.NotFoundMediumImagePath;
            }

            // Both alt-text branches go through the translation service. The manual text is used
            // only when it is not null, empty or whitespace.
            result.GetBrandCategoryResult.FeaturedImageAltText = string.IsNullOrWhiteSpace(brandCategoryImage.ManualImageAltText) ? entityTranslationService.TranslateProperty(brandCategoryImage, o => o.DynamicImageAltText) : entityTranslationService.TranslateProperty(brandCategoryImage, o => o.ManualImageAltText);

            return result;
        }

        /// <summary>
        /// Returns null when no row has both the brand's Id and the category's Id.
        /// </summary>
        private static BrandCategoryImage GetBrandCategoryImage(IUnitOfWork unitOfWork, Brand brand, Jalnotec.Data.Entities.Dtos.Interfaces.ICategory category)
        {
            return unitOfWork.GetRepository<BrandCategoryImage>().GetTable().FirstOrDefault(o => o.BrandId == brand.Id && o.CategoryId == category.Id);
        }
    }
}
