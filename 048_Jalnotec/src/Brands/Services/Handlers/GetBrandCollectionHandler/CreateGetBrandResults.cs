/*
 * Builds one per-brand result for each brand entity already loaded into result.Brands. When the
 * current website has several live languages, it first fills in translated values for the Brand
 * properties marked for translation. It then asks the brand pipeline for each brand's result,
 * passing along the custom properties and top sellers that earlier handlers put on the shared
 * result. A failure for any brand ends the chain with that brand's error.
 */
using System.Reflection;
using Jalnotec.Brands.Services.Parameters;
using Jalnotec.Brands.Services.Pipelines;
using Jalnotec.Brands.Services.Pipelines.Parameters;
using Jalnotec.Brands.Services.Results;
using Jalnotec.Common.Extensions;
using Jalnotec.Core.Context;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Interfaces.Localization;
using Jalnotec.Core.Localization;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Repositories.Interfaces;
using System.Linq;

namespace Jalnotec.Brands.Services.Handlers.GetBrandCollectionHandler
{
    [DependencyName("CreateGetBrandResults")]
    public sealed class CreateGetBrandResults : HandlerBase<GetBrandCollectionParameter, GetBrandCollectionResult>
    {
        private readonly IBrandPipeline brandPipeline;

        private readonly IEntityTranslationService entityTranslationService;

        public CreateGetBrandResults(IBrandPipeline brandPipeline, IEntityTranslationService entityTranslationService)
        {
            this.brandPipeline = brandPipeline;
            this.entityTranslationService = entityTranslationService;
        }

        public override int Order
        {
            get
            {
                return 1100;
            }
        }

        public override GetBrandCollectionResult Execute(IUnitOfWork unitOfWork, GetBrandCollectionParameter parameter, GetBrandCollectionResult result)
        {
            // Keeps only cached languages that have a live website-language entry for the website
            // in the current site context; a language that is live only on another website is
            // dropped.
            var languages = unitOfWork.GetTypedRepository<ILanguageRepository>().GetCachedLanguages().Where(o => o.WebsiteLanguages.Any(p => p.IsLive && p.WebsiteId == SiteContext.Current.WebsiteDto.Id)).ToArray();
            // With one live language or none there is nothing to translate, so the reflection and
            // translation work is skipped.
            if (languages.Length > 1)
            {
                var allowTranslationProperties = typeof(Brand).GetProperties().Where(p => p.GetCustomAttribute<AllowTranslationAttribute>() != null);
                languages.Each(o => this.entityTranslationService.TranslateProperties(result.Brands, allowTranslationProperties.Select(a => a.Name).ToArray(), o));
            }

            foreach (var brand in result.Brands)
            {
                // Top sellers are requested only when exactly one brand was loaded, so a list of
                // brands never carries one brand's top sellers even if the caller asked for them.
                var brandResultResult = brandPipeline.CreateGetBrandResult(new CreateGetBrandResultParameter
                {
                    Brand = brand,
                    GetHtmlContent = parameter.GetHtmlContent,
                    GetCustomProperties = parameter.GetCustomProperties,
                    CustomProperties = result.CustomProperties,
                    GetTopSellers = parameter.GetTopSellers && result.Brands.Count == 1,
                    TopSellerProducts = result.TopSellerProducts,
                    Language = parameter.Language
                });

                // The first brand whose result is not Success stops the loop and returns an error
                // with that brand's SubCode and Message, and NextHandler is not called.
                if (brandResultResult.ResultCode != ResultCode.Success)
                {
                    return this.CreateErrorServiceResult<GetBrandCollectionResult>(result, brandResultResult.SubCode, brandResultResult.Message);
                }

                result.GetBrandResults.Add(brandResultResult.GetBrandResult);
            }

            return NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
