/*
 * Sets the brand result's detail page path for the current language and builds a map from language
 * code to absolute detail URL for each language live on the current website. The current-language
 * path reuses the translated segment when the Order 100 pipe has translated the brand, while the
 * per-language URLs start again from the untranslated segment saved in InitialUrlSegment. The
 * website comes from SiteContext.Current, so this pipe needs a site context to be set.
 */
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
using Jalnotec.Data.Entities.Dtos;
using Jalnotec.Data.Entities.Dtos.Interfaces;
using Jalnotec.Data.Entities.Extensions;
using Jalnotec.Data.Repositories.Interfaces;
using Jalnotec.WebFramework.Content.Services;

namespace Jalnotec.Brands.Services.Pipelines.Pipes.CreateGetBrandResult
{
    public sealed class PopulateDetailPagePath : IPipe<CreateGetBrandResultParameter, CreateGetBrandResultResult>, IMultiInstanceDependency, IDependency, IExtension
    {
        private readonly ICatalogPathBuilder catalogPathBuilder;
        private readonly IEntityTranslationService entityTranslationService;

        public int Order => 200;

        public PopulateDetailPagePath(ICatalogPathBuilder catalogPathBuilder, IEntityTranslationService entityTranslationService)
        {
            this.catalogPathBuilder = catalogPathBuilder;
            this.entityTranslationService = entityTranslationService;
        }

        public CreateGetBrandResultResult Execute(IUnitOfWork unitOfWork, CreateGetBrandResultParameter parameter, CreateGetBrandResultResult result)
        {
            // With BrandIsTranslated true the brand's UrlSegment is used as is; otherwise only
            // that one property is translated here.
            var brandUrlSegment = result.BrandIsTranslated ? parameter.Brand.UrlSegment : entityTranslationService.TranslateProperty(parameter.Brand, o => o.UrlSegment);
            result.GetBrandResult.DetailPagePath = catalogPathBuilder.MakeBrandDetailUrlPath(brandUrlSegment, parameter.Language);
            result.GetBrandResult.AlternateLanguageUrls = this.SetAlternateLanguageUrls(unitOfWork, parameter, result);

            return result;
        }

        private Dictionary<string, string> SetAlternateLanguageUrls(IUnitOfWork unitOfWork, CreateGetBrandResultParameter parameter, CreateGetBrandResultResult result)
        {
            var languageRepository = unitOfWork.GetTypedRepository<ILanguageRepository>();
            // Keeps cached languages that have a live WebsiteLanguages entry for the current
            // website and copies them into plain Language objects for the translation and path
            // calls.
            var websiteLanguages = languageRepository.GetCachedLanguages()
                .Where(o => o.WebsiteLanguages.Any(p => p.IsLive && p.WebsiteId == SiteContext.Current.WebsiteDto.Id)).Select(o => new Language
                {
                    Id = o.Id,
                    IsDefault = o.IsDefault,
                    LanguageCode = o.LanguageCode,
                    Description = o.Description,
                }).ToArray();

            // One live language, or none, leaves nothing to offer as an alternate, so an empty map
            // is returned rather than null.
            if (websiteLanguages.Length < 2)
            {
                return new Dictionary<string, string>();
            }

            // Built from InitialUrlSegment rather than parameter.Brand, whose segment may already
            // be in the request language, so each language's translation starts from the stored
            // segment.
            var untranslatedBrand = new Brand
            {
                Id = parameter.Brand.Id,
                UrlSegment = result.InitialUrlSegment,
            };

            var defaultLanguageDto = languageRepository.GetCachedDefault(SiteContext.Current.WebsiteDto.Id);
            var defaultLanguage = new Language
            {
                Id = defaultLanguageDto.Id,
                IsDefault = defaultLanguageDto.IsDefault,
                LanguageCode = defaultLanguageDto.LanguageCode,
                Description = defaultLanguageDto.Description,
            };

            // The default language's segment is translated once here, and its detail path is built
            // and passed to CreateAbsoluteLanguageUrl for every entry.
            var defaultUrlSegment = entityTranslationService.TranslateProperty(untranslatedBrand, o => o.UrlSegment, defaultLanguage);

            // ToDictionary throws ArgumentException if two live languages share a LanguageCode.
            return websiteLanguages.ToDictionary(
                o => o.LanguageCode,
                language => this.CreateAbsoluteLanguageUrl(
                    catalogPathBuilder.MakeBrandDetailUrlPath(entityTranslationService.TranslateProperty(untranslatedBrand, o => o.UrlSegment, language), language),
                    catalogPathBuilder.MakeBrandDetailUrlPath(defaultUrlSegment, defaultLanguage),
                    language,
                    defaultLanguage.Id));
        }

        private string CreateAbsoluteLanguageUrl(string path, string defaultPath, ILanguage languageOfUrl, Guid defaultLanguageId)
        {
            var urlPath = UrlUtilities.AppendLanguageCodeIfNeeded(path ?? string.Empty, defaultPath ?? string.Empty, languageOfUrl, defaultLanguageId);
            return "https://" + SiteContext.Current.WebsiteDto.GetDefaultDomainName() + "/" + urlPath.TrimStart('/');
        }
    }
}
