/*
 * Creates the brand result that later brand pipes extend: it records the brand's URL segment
 * before translation, passes the brand entity to Translate, flags that on the pipeline result, and
 * then copies the brand's fields into a new GetBrandResult.
 */
using Jalnotec.Brands.Services.Pipelines.Parameters;
using Jalnotec.Brands.Services.Pipelines.Results;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Localization;
using Jalnotec.Core.Plugins.Pipelines;

namespace Jalnotec.Brands.Services.Pipelines.Pipes.CreateGetBrandResult
{
    public sealed class CreateGetBrandResult : IPipe<CreateGetBrandResultParameter, CreateGetBrandResultResult>, IMultiInstanceDependency, IDependency, IExtension
    {
        private readonly IEntityTranslationService entityTranslationService;

        public CreateGetBrandResult(IEntityTranslationService entityTranslationService)
        {
            this.entityTranslationService = entityTranslationService;
        }

        /// <summary>
        /// Order 100; the other brand pipes read GetBrandResult, BrandIsTranslated and
        /// InitialUrlSegment, which among these pipes only this one sets.
        /// </summary>
        public int Order => 100;

        public CreateGetBrandResultResult Execute(IUnitOfWork unitOfWork, CreateGetBrandResultParameter parameter, CreateGetBrandResultResult result)
        {
            // Captured before Translate runs so PopulateDetailPagePath can rebuild an untranslated
            // brand and translate its segment into each site language.
            result.InitialUrlSegment = parameter.Brand.UrlSegment;

            entityTranslationService.Translate(parameter.Brand, parameter.Brand.Id, typeof(Data.Entities.Brand));
            // Tells later pipes they may read parameter.Brand.UrlSegment directly instead of
            // translating that property again.
            result.BrandIsTranslated = true;

            result.GetBrandResult = new Services.Results.GetBrandResult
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
                MetaDescription = parameter.Brand.MetaDescription,
            };

            return result;
        }
    }
}
