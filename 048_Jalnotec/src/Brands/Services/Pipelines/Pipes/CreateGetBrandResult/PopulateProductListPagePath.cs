/*
 * Third brand pipe by Order: it sets the product list page path on the brand result from the
 * brand's URL segment and the request language.
 */
namespace Jalnotec.Brands.Services.Pipelines.Pipes.CreateGetBrandResult
{
    using Jalnotec.Brands.Services.Pipelines.Parameters;
    using Jalnotec.Brands.Services.Pipelines.Results;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Localization;
    using Jalnotec.Core.Plugins.Catalog;
    using Jalnotec.Core.Plugins.Pipelines;
    using Jalnotec.Data.Entities;

    public sealed class PopulateProductListPagePath : IPipe<CreateGetBrandResultParameter, CreateGetBrandResultResult>
    {
        private readonly ICatalogPathBuilder catalogPathBuilder;
        private readonly IEntityTranslationService entityTranslationService;

        public PopulateProductListPagePath(ICatalogPathBuilder catalogPathBuilder, IEntityTranslationService entityTranslationService)
        {
            this.catalogPathBuilder = catalogPathBuilder;
            this.entityTranslationService = entityTranslationService;
        }

        /// <summary>
        /// Order 300 follows CreateGetBrandResult (100), so GetBrandResult exists and
        /// BrandIsTranslated is already set when this runs.
        /// </summary>
        public int Order
        {
            get { return 300; }
        }

        public CreateGetBrandResultResult Execute(IUnitOfWork unitOfWork, CreateGetBrandResultParameter parameter, CreateGetBrandResultResult result)
        {
            // Same choice as in PopulateDetailPagePath: reuse the entity's segment if it was
            // already translated, otherwise translate only UrlSegment.
            var urlSegment = result.BrandIsTranslated
                ? parameter.Brand.UrlSegment
                : this.entityTranslationService.TranslateProperty<Brand>(parameter.Brand, o => o.UrlSegment);

            // Only the segment and the language are supplied; the three middle arguments are
            // passed as null.
            result.GetBrandResult.ProductListPagePath = this.catalogPathBuilder.MakeBrandCatalogUrlPath(urlSegment, null, null, null, parameter.Language);

            return result;
        }
    }
}
