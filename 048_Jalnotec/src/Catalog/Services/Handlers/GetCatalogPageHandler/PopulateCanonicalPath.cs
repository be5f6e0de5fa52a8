/*
 * Sets the canonical path and the alternate-language URLs for a catalog page. It picks, in this
 * order of precedence, the product, then the brand, then the category that was resolved for the
 * page. If none of them is set, both properties are left as they were. It first loads the
 * website's live languages and its default language. A local helper uses them to turn a
 * per-language path builder into a map from language code to absolute https URL. When a product is
 * shown on a microsite and microsite canonical products are turned off in the SEO settings, the
 * product's canonical URLs are rebuilt through the builder overload with an extra empty-string
 * argument. This only happens when the product is visible on the website found from the site's
 * first domain name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Jalnotec.Catalog.Services.Parameters;
using Jalnotec.Catalog.Services.Results;
using Jalnotec.Core.Context;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Interfaces.Exceptions;
using Jalnotec.Core.Plugins.Catalog;
using Jalnotec.Core.Plugins.Search;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Core.SystemSetting.Groups.SiteConfigurations;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Entities.Dtos.Interfaces;
using Jalnotec.Data.Entities.Extensions;
using Jalnotec.Data.Repositories;
using Jalnotec.Data.Repositories.Interfaces;
using Jalnotec.WebFramework.Content.Services;

namespace Jalnotec.Catalog.Services.Handlers.GetCatalogPageHandler;

/// <summary>
/// Populates the CanonicalPath property in the <see cref="GetCatalogPageResult" />.
/// Populates the AlternateLanguageUrls property in the <see cref="GetCatalogPageResult" />.
/// </summary>
[DependencyName("PopulateCanonicalPath")]
public sealed class PopulateCanonicalPath :
    HandlerBase<GetCatalogPageParameter, GetCatalogPageResult>
{
    private readonly ICatalogPathBuilder catalogPathBuilder;
    private readonly Lazy<IProductSearchProvider> productSearchProvider;
    private readonly SeoSettings seoSettings;
    private readonly ILanguageRepository languageRepository;

    public PopulateCanonicalPath(
        ICatalogPathBuilder catalogPathBuilder,
        Lazy<IProductSearchProvider> productSearchProvider,
        SeoSettings seoSettings,
        ILanguageRepository languageRepository)
    {
        this.catalogPathBuilder = catalogPathBuilder;
        this.productSearchProvider = productSearchProvider;
        this.seoSettings = seoSettings;
        this.languageRepository = languageRepository;
    }

    public override int Order => 800;

    public override GetCatalogPageResult Execute(
        IUnitOfWork unitOfWork,
        GetCatalogPageParameter parameter,
        GetCatalogPageResult result)
    {
        // The prefix is only used as a flag below. Being non-blank means the request came through
        // a microsite.
        var micrositePrefix = SiteContext.Current.Microsite.IsBlank() ? string.Empty : $"/{SiteContext.Current.Microsite}";

        // These are the languages with a live WebsiteLanguage row for the current website. Their
        // count decides whether any alternate URLs are produced at all.
        var languages = unitOfWork.GetRepository<Language>().GetTableAsNoTracking()
                                  .Where(
                                      o =>
                                          o.WebsiteLanguages.Any(
                                              wl => wl.IsLive && wl.WebsiteId == SiteContext.Current.WebsiteDto.Id)).ToList();

        // The cached default-language dto gives the id. The Language entity itself is then loaded,
        // because the path builders take a Language.
        var defaultLanguageDto = this.languageRepository.GetCachedDefault(SiteContext.Current.WebsiteDto.Id);

        var defaultLanguage = unitOfWork.GetRepository<Language>().Get(defaultLanguageDto.Id);

        if (result.Product != null)
        {
            result.CanonicalPath = this.catalogPathBuilder.MakeCanonicalProductUrlPath(result.Product, null);
            // Each language's URL is built from its own path, with the default-language path
            // passed alongside for comparison.
            result.AlternateLanguageUrls = GetAlternateLanguageUrls(o => this.catalogPathBuilder.MakeCanonicalProductUrlPath(result.Product, o), () => this.catalogPathBuilder.MakeCanonicalProductUrlPath(result.Product, defaultLanguage));

            // This only applies to products reached through a microsite when the SEO setting does
            // not allow microsite canonical products.
            if (!micrositePrefix.IsBlank() && !this.seoSettings.MicrositeCanonicalProducts)
            {
                try
                {
                    // The site's domain setting can hold several names. Only the first one, after
                    // cleaning, is used to look up the website.
                    var website = unitOfWork.GetTypedRepository<IWebsiteRepository>()
                                            .GetByDomain(
                                                GetFirstCleanDomainName(SiteContext.Current.WebsiteDto.DomainName));
                    
                    // If the product is not visible on that website, the microsite-based paths set
                    // above stay in place.
                    if (this.productSearchProvider.Value.IsProductVisible(result.Product.Id, website.Id))
                    {
                        result.CanonicalPath = this.catalogPathBuilder.MakeCanonicalProductUrlPath(result.Product, string.Empty, null);
                        result.AlternateLanguageUrls = GetAlternateLanguageUrls(o => this.catalogPathBuilder.MakeCanonicalProductUrlPath(result.Product, string.Empty, o), () => this.catalogPathBuilder.MakeCanonicalProductUrlPath(result.Product, string.Empty, defaultLanguage));
                    }
                }
                catch (WebSiteForDomainNotFoundException)
                {
                }
            }

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }

        if (result.Brand != null)
        {
            // Brand takes precedence over category, and the brand path also takes in the product
            // line and the category.
            result.CanonicalPath = this.catalogPathBuilder.MakeBrandCatalogUrlPath(result.Brand, result.ProductLine, result.Category, null, null, null);
            result.AlternateLanguageUrls = GetAlternateLanguageUrls(language => this.catalogPathBuilder.MakeBrandCatalogUrlPath(result.Brand, result.ProductLine, result.Category, null, language, null), () => this.catalogPathBuilder.MakeBrandCatalogUrlPath(result.Brand, result.ProductLine, result.Category, null, defaultLanguage, null));
        }
        else if (result.Category != null)
        {
            result.CanonicalPath = this.catalogPathBuilder.MakeCatalogUrlPath(result.Category, null);
            result.AlternateLanguageUrls = GetAlternateLanguageUrls(o => this.catalogPathBuilder.MakeCatalogUrlPath(result.Category, o), () => this.catalogPathBuilder.MakeCatalogUrlPath(result.Category, defaultLanguage));
        }

        return this.NextHandler.Execute(unitOfWork, parameter, result);

        // This is a local function that captures languages and defaultLanguage. With zero or one
        // live language it returns an empty map. Otherwise it keys by LanguageCode, so two
        // languages with the same code would make ToDictionary throw.
        Dictionary<string, string> GetAlternateLanguageUrls(Func<Language, string> getLanguageUrl, Func<string> getDefaultUrl)
        {
            if (languages.Count <= 1)
            {
                return new Dictionary<string, string>();
            }

            return languages.ToDictionary(o => o.LanguageCode, o => this.CreateAbsoluteLanguageUrl(getLanguageUrl(o), getDefaultUrl(), o, defaultLanguage?.Id ?? Guid.Empty));
        }
    }

    internal string GetFirstCleanDomainName(string domainName)
    {
        // The domain setting is split on commas and semicolons, and only the first entry is kept.
        // For "a.example;b.example", only "a.example" goes on, after
        // WebsiteRepository.CleanDomainName.
        return domainName.Split(',', ';').Select(WebsiteRepository.CleanDomainName).First();
    }

    private string CreateAbsoluteLanguageUrl(string path, string defaultPath, ILanguage languageOfUrl, Guid defaultLanguageId)
    {
        // UrlUtilities.AppendLanguageCodeIfNeeded decides the path for the language, given the
        // default-language path and id. Null paths are passed as empty strings.
        var languageUrl = UrlUtilities.AppendLanguageCodeIfNeeded(path ?? string.Empty, defaultPath ?? string.Empty, languageOfUrl, defaultLanguageId);
        return $"https://{SiteContext.Current.WebsiteDto.GetDefaultDomainName()}/{languageUrl.TrimStart('/')}";
    }
}
