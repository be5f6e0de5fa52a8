/*
 * Sets the brand result's product list page path from the brand's URL segment and the request
 * language via the catalog path builder. It relies on the Order 100 pipe for GetBrandResult and
 * for the BrandIsTranslated flag.
 */
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Brands.Services.Pipelines.Parameters;
using Jalnotec.Brands.Services.Pipelines.Results;
using Jalnotec.Core.Localization;
using Jalnotec.Core.Plugins.Catalog;
using Jalnotec.Core.Plugins.Pipelines;

namespace Jalnotec.Brands.Services.Pipelines.Pipes.CreateGetBrandResult
{
    public sealed class PopulateProductListPagePath : IPipe<CreateGetBrandResultParameter, CreateGetBrandResultResult>, IMultiInstanceDependency, IDependency, IExtension
    {
        private readonly ICatalogPathBuilder catalogPathBuilder;
        private readonly IEntityTranslationService entityTranslationService;

        public int Order => 300;

        public PopulateProductListPagePath(ICatalogPathBuilder catalogPathBuilder, IEntityTranslationService entityTranslationService)
        {
            this.catalogPathBuilder = catalogPathBuilder;
            this.entityTranslationService = entityTranslationService;
        }

        public CreateGetBrandResultResult Execute(IUnitOfWork unitOfWork, CreateGetBrandResultParameter parameter, CreateGetBrandResultResult result)
        {
            // Same segment choice as PopulateDetailPagePath: the already translated segment is
            // reused when the flag is set, otherwise just UrlSegment is translated.
            var brandUrlSegment = result.BrandIsTranslated ? parameter.Brand.UrlSegment : entityTranslationService.TranslateProperty(parameter.Brand, o => o.UrlSegment);
            // Only the brand segment and language are passed; the three nulls supply nothing for
            // the builder's other inputs.
            result.GetBrandResult.ProductListPagePath = catalogPathBuilder.MakeBrandCatalogUrlPath(brandUrlSegment, null, null, null, parameter.Language);

            return result;
        }
    }
}
