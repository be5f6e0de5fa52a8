/*
 * Builds the brand result as the first brand pipe. It saves the brand's URL segment from before
 * translation, translates the brand entity, and copies its fields into a new GetBrandResult. Later
 * pipes read InitialUrlSegment and BrandIsTranslated from the shared result to decide whether they
 * need to translate again.
 */
namespace Jalnotec.Brands.Services.Pipelines.Pipes.CreateGetBrandResult
{
    using Jalnotec.Brands.Services.Pipelines.Parameters;
    using Jalnotec.Brands.Services.Pipelines.Results;
    using Jalnotec.Brands.Services.Results;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Localization;
    using Jalnotec.Core.Plugins.Pipelines;
    using Jalnotec.Data.Entities;

    public sealed class CreateGetBrandResult : IPipe<CreateGetBrandResultParameter, CreateGetBrandResultResult>
    {
        private readonly IEntityTranslationService entityTranslationService;

        public CreateGetBrandResult(IEntityTranslationService entityTranslationService)
        {
            this.entityTranslationService = entityTranslationService;
        }

        /// <summary>
        /// Order 100 runs this before the path pipes (200 and 300), which write into GetBrandResult
        /// and so need it to exist.
        /// </summary>
        public int Order
        {
            get { return 100; }
        }

        public CreateGetBrandResultResult Execute(IUnitOfWork unitOfWork, CreateGetBrandResultParameter parameter, CreateGetBrandResultResult result)
        {
            // Saved before Translate runs, because the entity's UrlSegment is read again after
            // that call; PopulateDetailPagePath rebuilds an untranslated brand from this value.
            result.InitialUrlSegment = parameter.Brand.UrlSegment;
            // The return value is not used; the copies below read parameter.Brand after this call,
            // so they take whatever values Translate leaves on the entity.
            this.entityTranslationService.Translate(parameter.Brand, parameter.Brand.Id, typeof(Brand));
            // Lets later pipes reuse parameter.Brand.UrlSegment as is instead of translating that
            // property a second time.
            result.BrandIsTranslated = true;

            // Some names change here: SiteUrl becomes ExternalUrl and FeaturedAltText becomes
            // FeaturedImageAltText, and GetHtmlContent comes from the parameter, not the brand.
            result.GetBrandResult = new GetBrandResult
            {
                Id = parameter.Brand.Id,
                Name = parameter.Brand.Name,
                Manufacturer = parameter.Brand.Manufacturer,
                ContentManagerId = parameter.Brand.ContentManagerId,
                ExternalUrl = parameter.Brand.SiteUrl,
                LogoSmallImagePath = parameter.Brand.LogoSmallImagePath,
                LogoLargeImagePath = parameter.Brand.LogoLargeImagePath,
                LogoAltText = parameter.Brand.LogoAltText,
                FeaturedImagePath = parameter.Brand.FeaturedImagePath,
                FeaturedImageAltText = parameter.Brand.FeaturedAltText,
                GetHtmlContent = parameter.GetHtmlContent,
                PageTitle = parameter.Brand.PageTitle,
                MetaDescription = parameter.Brand.MetaDescription
            };

            return result;
        }
    }
}
