/*
 * Sets the brands landing page URL and its alternate-language URLs for the current request
 * context. Both are built from an optional microsite prefix plus the brand root path from the
 * injected path builder. The language variants come from the languages that are live on the
 * current website.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Jalnotec.Catalog.Content;
using Jalnotec.Common.Dependencies;
using Jalnotec.ContentLibrary.Pages;
using Jalnotec.Core.Context;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Interfaces.Localization;
using Jalnotec.Core.Plugins.Catalog;
using Jalnotec.Core.SystemSetting.Groups.SystemSettings;
using Jalnotec.Core.WebApi.Interfaces;
using Jalnotec.Data.Entities;

namespace Jalnotec.Brands.Content
{
    [DependencyName("BrandsPreparer")]
    public class BrandsPreparer : CatalogPreparer<BrandsPage>
    {
        /// <summary>
        /// Supplies the brand root path, both the default one and the per-language ones.
        /// </summary>
        protected readonly ICatalogPathBuilder CatalogPathBuilder;

        public BrandsPreparer(IUnitOfWorkFactory unitOfWorkFactory, ITranslationLocalizer translationLocalizer,
            IDependencyLocator dependencyLocator, SecuritySettings securitySettings, IUrlHelper urlHelper,
            ICatalogPathBuilder catalogPathBuilder)
            : base(unitOfWorkFactory, translationLocalizer, dependencyLocator, securitySettings, urlHelper)
        {
            this.CatalogPathBuilder = catalogPathBuilder;
        }

        public override void Prepare(BrandsPage brandsPage)
        {
            // A non-blank microsite becomes the leading segment: microsite 'east' with root path
            // 'brands' gives '/east/brands', and no microsite gives '/brands'.
            string micrositeSegment = SiteContext.Current.Microsite.IsNotBlank() ? ("/" + SiteContext.Current.Microsite) : string.Empty;

            brandsPage.Url = micrositeSegment + "/" + this.CatalogPathBuilder.GetBrandRootPath();

            brandsPage.AlternateLanguageUrls = this.PopulateAlternateLanguageUrls();
        }

        private Dictionary<string, string> PopulateAlternateLanguageUrls()
        {
            string micrositeSegment = SiteContext.Current.Microsite.IsNotBlank() ? "/" + SiteContext.Current.Microsite : string.Empty;

            Dictionary<string, string> alternateLanguageUrls = new Dictionary<string, string>();

            // Only languages marked live for the current website are counted.
            List<Language> lives = this.UnitOfWork.GetRepository<Language>().GetTableAsNoTracking()
                .Where(o => o.WebsiteLanguages.Any(wl => wl.IsLive && wl.WebsiteId == SiteContext.Current.WebsiteDto.Id)).ToList();

            // With fewer than two live languages there are no alternates, so the method returns an
            // empty dictionary.
            if (lives.Count < 2)
            {
                return alternateLanguageUrls;
            }

            string defaultLanguageUrl = micrositeSegment + "/" + this.CatalogPathBuilder.GetBrandRootPath();

            foreach (Language language in lives)
            {
                string url = micrositeSegment + "/" + this.CatalogPathBuilder.GetBrandRootPath(language);

                // When a language's path normalizes to the same value as the default path, the
                // language code is appended as a query parameter, so languages that share a path
                // still get distinct URLs. Otherwise the absolute URL is used alone, and a null
                // one becomes an empty string.
                string cleansedUrlLanguagePair = Jalnotec.WebFramework.Content.Services.UrlUtilities.NormalizeUrl(url) == Jalnotec.WebFramework.Content.Services.UrlUtilities.NormalizeUrl(defaultLanguageUrl)
                    ? CreateAbsoluteUrl(url) + "?setContextLanguageCode=" + language.LanguageCode : CreateAbsoluteUrl(url) ?? "";

                // Add throws if two live languages share a language code.
                alternateLanguageUrls.Add(language.LanguageCode, cleansedUrlLanguagePair);
            }

            return alternateLanguageUrls;
        }
    }
}
