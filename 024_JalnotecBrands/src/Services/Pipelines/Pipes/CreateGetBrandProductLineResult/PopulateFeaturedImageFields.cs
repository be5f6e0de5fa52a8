/*
 * Fills in the featured image path and alt text on the product line result, preferring values set
 * manually on the product line, then dynamic ones, and for the path finally the catalog's
 * not-found medium image setting. It expects the result object to have been created by an earlier
 * pipe.
 */
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Brands.Services.Pipelines.Parameters;
using Jalnotec.Brands.Services.Pipelines.Results;
using Jalnotec.Core.Localization;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Core.SystemSetting.Groups.Catalog;

namespace Jalnotec.Brands.Services.Pipelines.Pipes.CreateGetBrandProductLineResult
{
    public sealed class PopulateFeaturedImageFields : IPipe<CreateGetBrandProductLineResultParameter, CreateGetBrandProductLineResultResult>, IMultiInstanceDependency, IDependency, IExtension
    {
        private readonly CatalogGeneralSettings catalogGeneralSettings;
        private readonly IEntityTranslationService entityTranslationService;

        public PopulateFeaturedImageFields(CatalogGeneralSettings catalogGeneralSettings, IEntityTranslationService entityTranslationService)
        {
            this.catalogGeneralSettings = catalogGeneralSettings;
            this.entityTranslationService = entityTranslationService;
        }

        public int Order => 200;

        public CreateGetBrandProductLineResultResult Execute(IUnitOfWork unitOfWork, CreateGetBrandProductLineResultParameter parameter, CreateGetBrandProductLineResultResult result)
        {
            // Example: ManualImagePath is blank and DynamicImagePath is set, so the dynamic path
            // is used; if both are blank, the next step applies the fallback.
            result.GetBrandProductLineResult.FeaturedImagePath = parameter.ProductLine.ManualImagePath.IsBlank() ? parameter.ProductLine.DynamicImagePath : parameter.ProductLine.ManualImagePath;

            if (result.GetBrandProductLineResult.FeaturedImagePath.IsBlank())
            {
                result.GetBrandProductLineResult.FeaturedImagePath = this.catalogGeneralSettings.NotFoundMediumImagePath;
            }

            // Blankness is tested on the stored manual alt text before any translation, and only
            // the chosen property is then translated; unlike the path, alt text has no settings
            // fallback.
            result.GetBrandProductLineResult.FeaturedImageAltText = parameter.ProductLine.ManualImageAltText.IsBlank() ?
                entityTranslationService.TranslateProperty(parameter.ProductLine, o => o.DynamicImageAltText) :
                entityTranslationService.TranslateProperty(parameter.ProductLine, o => o.ManualImageAltText);

            return result;
        }
    }
}
