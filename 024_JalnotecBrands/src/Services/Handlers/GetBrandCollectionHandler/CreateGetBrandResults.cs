/*
 * Builds the final per-brand results from the loaded Brand entities, first translating their
 * translatable properties when the current website has more than one live language. Each brand
 * goes through the brand pipeline together with the custom properties and top-seller products
 * gathered earlier on the shared result. The outputs are appended to GetBrandResults in the order
 * of result.Brands. The first failing pipeline call ends the chain with its error.
 */
using System.Linq;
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

namespace Jalnotec.Brands.Services.Handlers.GetBrandCollectionHandler
{
    [DependencyName(nameof(CreateGetBrandResults))]
    public sealed class CreateGetBrandResults : HandlerBase<GetBrandCollectionParameter, GetBrandCollectionResult>
    {
        private readonly IBrandPipeline brandPipeline;
        private readonly IEntityTranslationService entityTranslationService;

        public override int Order => 1100;

        public CreateGetBrandResults(IBrandPipeline brandPipeline, IEntityTranslationService entityTranslationService)
        {
            this.brandPipeline = brandPipeline;
            this.entityTranslationService = entityTranslationService;
        }

        public override GetBrandCollectionResult Execute(IUnitOfWork unitOfWork, GetBrandCollectionParameter parameter, GetBrandCollectionResult result)
        {
            var languageRepository = unitOfWork.GetTypedRepository<ILanguageRepository>();
            // Only languages with a live website link for the current site's website id count.
            var translations = languageRepository.GetCachedLanguages().Where(o => o.WebsiteLanguages.Any(p => p.IsLive && p.WebsiteId == SiteContext.Current.WebsiteDto.Id)).ToArray();

            // With zero or one live language nothing is translated; for example, three live
            // languages give three TranslateProperties calls, each over the whole brand list.
            if (translations.Length > 1)
            {
                // Every public Brand property carrying AllowTranslationAttribute is translatable;
                // only their names are passed on.
                var translationProperties = typeof(Brand).GetProperties().Where(p => p.GetCustomAttribute<AllowTranslationAttribute>() != null);

                translations.Each(
                    o => this.entityTranslationService.TranslateProperties(result.Brands, translationProperties.Select(p => p.Name).ToArray(), o));
            }

            foreach (var brand in result.Brands)
            {
                // The pipeline is told to get top sellers only when the flag is set and exactly
                // one brand was loaded, so multi-brand lists are built without them.
                var createGetBrandResultResult = this.brandPipeline.CreateGetBrandResult(
                    new CreateGetBrandResultParameter
                    {
                        Brand = brand,
                        GetHtmlContent = parameter.GetHtmlContent,
                        GetCustomProperties = parameter.GetCustomProperties,
                        CustomProperties = result.CustomProperties,
                        GetTopSellers = parameter.GetTopSellers && result.Brands.Count == 1,
                        TopSellerProducts = result.TopSellerProducts,
                        Language = parameter.Language
                    });
                // GetBrandResults keeps entries for brands handled before the failure.
                if (createGetBrandResultResult.ResultCode != ResultCode.Success)
                {
                    return this.CreateErrorServiceResult<GetBrandCollectionResult>(result, createGetBrandResultResult.SubCode, createGetBrandResultResult.Message);
                }

                result.GetBrandResults.Add(createGetBrandResultResult.GetBrandResult);
            }

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
