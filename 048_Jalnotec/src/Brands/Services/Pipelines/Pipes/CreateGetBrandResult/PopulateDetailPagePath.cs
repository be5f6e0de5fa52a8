/*
 * Fills in the detail page path and the per-language absolute URLs of a brand result that an
 * earlier pipe has already built. The path for the current request comes from the brand's URL
 * segment, which is translated here only if the earlier pipe did not do it. For the alternates, it
 * lists the languages live on the current website and rebuilds an untranslated brand from the
 * saved initial segment. It then translates that segment into each language and turns each path
 * into an https URL on the website's default domain. The default language's path is passed along
 * when deciding whether a language code is added.
 */
namespace Jalnotec.Brands.Services.Pipelines.Pipes.CreateGetBrandResult
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    using Jalnotec.Brands.Services.Pipelines.Parameters;
    using Jalnotec.Brands.Services.Pipelines.Results;
    using Jalnotec.Core.Context;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Localization;
    using Jalnotec.Core.Plugins.Catalog;
    using Jalnotec.Core.Plugins.Pipelines;
    using Jalnotec.Data.Entities;
    using Jalnotec.Data.Entities.Dtos.Interfaces;
    using Jalnotec.Data.Entities.Extensions;
    using Jalnotec.Data.Repositories.Interfaces;
    using Jalnotec.WebFramework.Content.Services;

    public sealed class PopulateDetailPagePath : IPipe<CreateGetBrandResultParameter, CreateGetBrandResultResult>
    {
        private readonly ICatalogPathBuilder catalogPathBuilder;
        private readonly IEntityTranslationService entityTranslationService;

        public PopulateDetailPagePath(ICatalogPathBuilder catalogPathBuilder, IEntityTranslationService entityTranslationService)
        {
            this.catalogPathBuilder = catalogPathBuilder;
            this.entityTranslationService = entityTranslationService;
        }

        /// <summary>
        /// Runs after CreateGetBrandResult (100), which sets the GetBrandResult, BrandIsTranslated
        /// and InitialUrlSegment values this pipe reads.
        /// </summary>
        public int Order
        {
            get { return 200; }
        }

        public CreateGetBrandResultResult Execute(IUnitOfWork unitOfWork, CreateGetBrandResultParameter parameter, CreateGetBrandResultResult result)
        {
            // If the entity was already translated, its segment is used as is; otherwise only the
            // UrlSegment property is translated.
            var urlSegment = result.BrandIsTranslated
                ? parameter.Brand.UrlSegment
                : this.entityTranslationService.TranslateProperty<Brand>(parameter.Brand, o => o.UrlSegment);

            result.GetBrandResult.DetailPagePath = this.catalogPathBuilder.MakeBrandDetailUrlPath(urlSegment, parameter.Language);
            result.GetBrandResult.AlternateLanguageUrls = this.SetAlternateLanguageUrls(unitOfWork, parameter, result);

            return result;
        }

        private Dictionary<string, string> SetAlternateLanguageUrls(IUnitOfWork unitOfWork, CreateGetBrandResultParameter parameter, CreateGetBrandResultResult result)
        {
            var languageRepository = unitOfWork.GetTypedRepository<ILanguageRepository>();
            var website = SiteContext.Current.WebsiteDto;

            // Keeps languages that have a live WebsiteLanguages entry for the current website,
            // copied into new Language objects that set only Id, IsDefault, LanguageCode and
            // Description.
            var languages = languageRepository.GetCachedLanguages()
                .Where(o => o.WebsiteLanguages.Any(p => p.IsLive && p.WebsiteId == website.Id))
                .Select(o => new Language { Id = o.Id, IsDefault = o.IsDefault, LanguageCode = o.LanguageCode, Description = o.Description })
                .ToArray();

            // With zero or one live language there is nothing to offer as an alternate, so an
            // empty dictionary is returned instead of null.
            if (languages.Length < 2)
            {
                return new Dictionary<string, string>();
            }

            // A fresh Brand holding the stored segment lets each language's translation start from
            // the untranslated value rather than from text already translated into one language.
            var untranslatedBrand = new Brand
            {
                Id = parameter.Brand.Id,
                UrlSegment = result.InitialUrlSegment
            };

            var defaultLanguageDto = languageRepository.GetCachedDefault(website.Id);
            var defaultLanguage = new Language { Id = defaultLanguageDto.Id, IsDefault = defaultLanguageDto.IsDefault, LanguageCode = defaultLanguageDto.LanguageCode, Description = defaultLanguageDto.Description };

            // Computed once here and reused for every language in the dictionary below.
            var defaultUrlSegment = this.entityTranslationService.TranslateProperty(untranslatedBrand, o => o.UrlSegment, defaultLanguage);

            // Keys are language codes, and ToDictionary throws if two live languages share a code.
            // For example, with two live languages the result holds two entries, each an absolute
            // URL built from that language's translated segment.
            return languages.ToDictionary(
                o => o.LanguageCode,
                language => this.CreateAbsoluteLanguageUrl(
                    this.catalogPathBuilder.MakeBrandDetailUrlPath(this.entityTranslationService.TranslateProperty(untranslatedBrand, o => o.UrlSegment, language), language),
                    this.catalogPathBuilder.MakeBrandDetailUrlPath(defaultUrlSegment, defaultLanguage),
                    language,
                    defaultLanguage.Id));
        }

        private string CreateAbsoluteLanguageUrl(string? path, string? defaultPath, ILanguage languageOfUrl, Guid defaultLanguageId)
        {
            // Null paths become empty strings; the default path and default language id are passed
            // so UrlUtilities can decide whether to add the language code.
            var url = UrlUtilities.AppendLanguageCodeIfNeeded(path ?? string.Empty, defaultPath ?? string.Empty, languageOfUrl, defaultLanguageId);

            return "https://" + SiteContext.Current.WebsiteDto.GetDefaultDomainName() + "/" + url.TrimStart('/');
        }
    }
}
