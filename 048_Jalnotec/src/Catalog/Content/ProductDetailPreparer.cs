/*
 * Fills a product detail page's per-request SEO and Open Graph properties from the CatalogPage
 * model attached to it. Both constructors store the per-request cache manager. The longer
 * constructor also passes the security settings and URL helper on to CatalogPreparer.
 */
using Jalnotec.Catalog.WebApi.V1.ApiModels;
using Jalnotec.Common.Dependencies;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Interfaces.Localization;
using Jalnotec.Core.Interfaces.Plugins.Caching;
using Jalnotec.Core.SystemSetting.Groups.SystemSettings;
using Jalnotec.Core.WebApi.Interfaces;

namespace Jalnotec.Catalog.Content
{
  [DependencyName("ProductDetailPreparer")]
  public class ProductDetailPreparer : CatalogPreparer<ProductDetailPage>
  {
    protected readonly IPerRequestCacheManager PerRequestCacheManager;

    public ProductDetailPreparer(IUnitOfWorkFactory unitOfWorkFactory, ITranslationLocalizer translationLocalizer, IDependencyLocator dependencyLocator, IPerRequestCacheManager perRequestCacheManager, SecuritySettings securitySettings, IUrlHelper urlHelper) : base(unitOfWorkFactory, translationLocalizer, dependencyLocator, securitySettings, urlHelper)
    {
      this.PerRequestCacheManager = perRequestCacheManager;
    }

    public ProductDetailPreparer(IUnitOfWorkFactory unitOfWorkFactory, ITranslationLocalizer translationLocalizer, IDependencyLocator dependencyLocator, IPerRequestCacheManager perRequestCacheManager) : base(unitOfWorkFactory, translationLocalizer, dependencyLocator)
    {
      this.PerRequestCacheManager = perRequestCacheManager;
    }

    public override void Prepare(ProductDetailPage productDetailPage)
    {
      // When no catalog model is attached, the page is left untouched and every per-request
      // property stays unset.
      if (productDetailPage.CatalogPage != null)
      {
        productDetailPage.Title = productDetailPage.CatalogPage.Title;
        productDetailPage.MetaKeywords = productDetailPage.CatalogPage.MetaKeywords;
        productDetailPage.MetaDescription = productDetailPage.CatalogPage.MetaDescription;
        // The model only supplies a path, so it goes through CreateAbsoluteUrl instead of being
        // copied directly.
        productDetailPage.CanonicalUrl = this.CreateAbsoluteUrl(productDetailPage.CatalogPage.CanonicalPath);
        productDetailPage.AlternateLanguageUrls = productDetailPage.CatalogPage.AlternateLanguageUrls;
        // Falls back to the primary image when the model has no Open Graph image. An
        // OpenGraphImage that is null, empty or whitespace such as "  " yields PrimaryImagePath,
        // even when that is null.
        var image = string.IsNullOrWhiteSpace(productDetailPage.CatalogPage.OpenGraphImage) ? productDetailPage.CatalogPage.PrimaryImagePath : productDetailPage.CatalogPage.OpenGraphImage;
        productDetailPage.OpenGraphImage = image;
        productDetailPage.OpenGraphTitle = productDetailPage.CatalogPage.OpenGraphTitle;
        // A null or whitespace-only URL becomes an empty string; any other value is copied as is.
        productDetailPage.OpenGraphUrl = string.IsNullOrWhiteSpace(productDetailPage.CatalogPage.OpenGraphUrl)
          ? string.Empty
          : productDetailPage.CatalogPage.OpenGraphUrl;
        productDetailPage.StructuredPageData = productDetailPage.CatalogPage.StructuredPageData;
      }
    }
  }
}
