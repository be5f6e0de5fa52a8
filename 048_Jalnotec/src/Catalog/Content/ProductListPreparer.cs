/*
 * Copies a product list page's SEO and Open Graph values from its per-request CatalogPage model.
 * It works like ProductDetailPreparer, except that it sets no structured data and only assigns the
 * Open Graph image when one is found. Both constructors store the per-request cache manager.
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
  [DependencyName("ProductListPreparer")]
  public class ProductListPreparer : CatalogPreparer<ProductListPage>
  {
    protected readonly IPerRequestCacheManager PerRequestCacheManager;

    protected bool Prepared { get; set; }

    public ProductListPreparer(IUnitOfWorkFactory unitOfWorkFactory, ITranslationLocalizer translationLocalizer, IDependencyLocator dependencyLocator, IPerRequestCacheManager perRequestCacheManager, SecuritySettings securitySettings, IUrlHelper urlHelper) : base(unitOfWorkFactory, translationLocalizer, dependencyLocator, securitySettings, urlHelper)
    {
      this.PerRequestCacheManager = perRequestCacheManager;
    }

    public ProductListPreparer(IUnitOfWorkFactory unitOfWorkFactory, ITranslationLocalizer translationLocalizer, IDependencyLocator dependencyLocator, IPerRequestCacheManager perRequestCacheManager) : base(unitOfWorkFactory, translationLocalizer, dependencyLocator)
    {
      this.PerRequestCacheManager = perRequestCacheManager;
    }

    public override void Prepare(ProductListPage productListPage)
    {
      // A null model leaves every value untouched.
      if (productListPage.CatalogPage != null)
      {
        productListPage.Title = productListPage.CatalogPage.Title;
        productListPage.MetaKeywords = productListPage.CatalogPage.MetaKeywords;
        productListPage.MetaDescription = productListPage.CatalogPage.MetaDescription;
        // The canonical path goes through CreateAbsoluteUrl before it is stored.
        productListPage.CanonicalUrl = this.CreateAbsoluteUrl(productListPage.CatalogPage.CanonicalPath);
        productListPage.AlternateLanguageUrls = productListPage.CatalogPage.AlternateLanguageUrls;
        // For example, an OpenGraphImage of " " with a PrimaryImagePath of "/img/a.jpg" gives
        // "/img/a.jpg", while an OpenGraphImage of "og.png" gives "og.png".
        var image = string.IsNullOrWhiteSpace(productListPage.CatalogPage.OpenGraphImage) ? productListPage.CatalogPage.PrimaryImagePath : productListPage.CatalogPage.OpenGraphImage;
        // When both sources leave image null, the assignment is skipped and the editor-set value
        // in the base property survives. An empty PrimaryImagePath still overwrites that value
        // with an empty string.
        if (image != null)
        {
          productListPage.OpenGraphImage = image;
        }
        // Copied even when null, which replaces the base value.
        productListPage.OpenGraphTitle = productListPage.CatalogPage.OpenGraphTitle;
        // A null or whitespace-only URL becomes an empty string.
        productListPage.OpenGraphUrl = string.IsNullOrWhiteSpace(productListPage.CatalogPage.OpenGraphUrl)
          ? string.Empty
          : productListPage.CatalogPage.OpenGraphUrl;
      }
    }
  }
}
