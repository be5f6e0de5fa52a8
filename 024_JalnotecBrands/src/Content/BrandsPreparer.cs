/*
 * Sets a brands landing page's URL for the current request and its links for other live languages.
 * Prepare builds the URL from an optional microsite prefix and the brand root path for no specific
 * language. It then fills AlternateLanguageUrls through PopulateAlternateLanguageUrls, which reads
 * the website's live languages from the unit of work supplied by the base class.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Jalnotec.Catalog.Content;
using Jalnotec.Common.Dependencies;
using Jalnotec.Core.Context;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Interfaces.Localization;
using Jalnotec.Core.Plugins.Catalog;
using Jalnotec.Core.SystemSetting.Groups.SystemSettings;
using Jalnotec.Core.WebApi.Interfaces;
using Jalnotec.Data.Entities;
using Jalnotec.WebFramework.Content.Services;
using Jalnotec.WebFramework.Content.Services.Interfaces;

namespace Jalnotec.Brands.Content
{
  [DependencyName("BrandsPreparer")]
  public class BrandsPreparer : CatalogPreparer<BrandsPage>
  {
    protected readonly ICatalogPathBuilder CatalogPathBuilder;
    protected readonly IUrlService urlService;

    public BrandsPreparer(IUnitOfWorkFactory unitOfWorkFactory, ITranslationLocalizer translationLocalizer, IDependencyLocator dependencyLocator, SecuritySettings securitySettings, IUrlHelper urlHelper, ICatalogPathBuilder catalogPathBuilder, IUrlService urlService)
      : base(unitOfWorkFactory, translationLocalizer, dependencyLocator, securitySettings, urlHelper)
    {
      this.CatalogPathBuilder = catalogPathBuilder;
      this.urlService = urlService;
    }

    public BrandsPreparer(IUnitOfWorkFactory unitOfWorkFactory, ITranslationLocalizer translationLocalizer, IDependencyLocator dependencyLocator, SecuritySettings securitySettings, IUrlHelper urlHelper, ICatalogPathBuilder catalogPathBuilder)
      : base(unitOfWorkFactory, translationLocalizer, dependencyLocator, securitySettings, urlHelper)
    {
      this.CatalogPathBuilder = catalogPathBuilder;
    }

    public override void Prepare(BrandsPage brandsPage)
    {
      // A microsite "east" gives "/east", and a blank microsite gives "". With a root path of
      // "brands" the URL becomes "/east/brands".
      string micrositePrefix = SiteContext.Current.Microsite.IsNotBlank() ? "/" + SiteContext.Current.Microsite : string.Empty;
      brandsPage.Url = micrositePrefix + "/" + CatalogPathBuilder.GetBrandRootPath((Language) null);
      brandsPage.AlternateLanguageUrls = this.PopulateAlternateLanguageUrls();
    }

    private Dictionary<string, string> PopulateAlternateLanguageUrls()
    {
      string micrositePrefix = SiteContext.Current.Microsite.IsNotBlank() ? "/" + SiteContext.Current.Microsite : string.Empty;
      Dictionary<string, string> alternateLanguageUrls = new Dictionary<string, string>();
      List<Language> langs = this.UnitOfWork.GetRepository<Language>().GetTableAsNoTracking().Where(o => o.WebsiteLanguages.Any(wl => wl.IsLive && wl.WebsiteId == SiteContext.Current.WebsiteDto.Id)).ToList();
      // With fewer than two live languages there is nothing to switch between, so an empty
      // dictionary is returned.
      if (langs.Count < 2)
        return alternateLanguageUrls;
      // The language-neutral path used to tell whether a language has a root path of its own.
      string defaultRootPath = micrositePrefix + "/" + this.CatalogPathBuilder.GetBrandRootPath((Language) null);
      foreach (Language lang in langs)
      {
        string rootPath = micrositePrefix + "/" + this.CatalogPathBuilder.GetBrandRootPath(lang);
        // If a language's path normalizes to the default path, the path alone can't select the
        // language, so a setContextLanguageCode query is appended. For example, with a default of
        // "brands", French at "marques" gets the absolute "/marques" URL, while German at "brands"
        // gets "…/brands?setContextLanguageCode=de".
        string url = !(UrlUtilities.NormalizeUrl(rootPath) != UrlUtilities.NormalizeUrl(defaultRootPath)) ? this.CreateAbsoluteUrl(rootPath) + "?setContextLanguageCode=" + lang.LanguageCode : this.CreateAbsoluteUrl(rootPath) ?? "";
        // Dictionary.Add throws if two languages share a LanguageCode.
        alternateLanguageUrls.Add(lang.LanguageCode, url);
      }
      return alternateLanguageUrls;
    }
  }
}
