/*
 * Fills the featured image path and alt text of a brand product line result straight from the
 * product line's manual and dynamic image fields. Manual values are preferred, and the catalog's
 * not-found medium image is used when no path is set.
 */
namespace Jalnotec.Brands.Services.Pipelines.Pipes.CreateGetBrandProductLineResult
{
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Localization;
    using Jalnotec.Core.Plugins.Pipelines;
    using Jalnotec.Core.SystemSetting.Groups.Catalog;
    using Jalnotec.Brands.Services.Pipelines.Parameters;
    using Jalnotec.Brands.Services.Pipelines.Results;

    public sealed class PopulateFeaturedImageFields : IPipe<CreateGetBrandProductLineResultParameter, CreateGetBrandProductLineResultResult>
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

        public CreateGetBrandProductLineResultResult Execute(IUnitOfWork unitOfWork, CreateGetBrandProductLineResultParameter parameter, CreateGetBrandProductLineResultResult result)
        {
            // A manual path that is null, empty or whitespace is skipped in favour of the dynamic
            // path, even when that one is blank too.
            result.GetBrandProductLineResult.FeaturedImagePath = string.IsNullOrWhiteSpace(parameter.ProductLine.ManualImagePath) ? parameter.ProductLine.DynamicImagePath : parameter.ProductLine.ManualImagePath;
            // Example: both paths are blank, so the result gets NotFoundMediumImagePath. The alt
            // text below has no such fallback.
            if (string.IsNullOrWhiteSpace(result.GetBrandProductLineResult.FeaturedImagePath))
            {
                result.GetBrandProductLineResult.FeaturedImagePath = catalogGeneralSettings.NotFoundMediumImagePath;
            }

            // Whichever alt text is chosen goes through the translation service, so the result
            // holds its translated value.
            result.GetBrandProductLineResult.FeaturedImageAltText = string.IsNullOrWhiteSpace(parameter.ProductLine.ManualImageAltText) ? entityTranslationService.TranslateProperty(parameter.ProductLine, o => o.DynamicImageAltText) : entityTranslationService.TranslateProperty(parameter.ProductLine, o => o.ManualImageAltText);

            return result;
        }
    }
}
