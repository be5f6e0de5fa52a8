/*
 * Defines the product detail page and the creator that seeds it. Most of its SEO and Open Graph
 * properties are overridden to read and write through GetPerRequestValue and SetPerRequestValue
 * instead of the base class storage. This lets a preparer fill them from the CatalogPageModel held
 * in CatalogPage. The creator puts one detail view and three product carousels in the Content
 * zone.
 */
using System.Collections.Generic;
using Jalnotec.Catalog.WebApi.V1.ApiModels;
using Jalnotec.ContentLibrary.ContentFields;
using Jalnotec.ContentLibrary.Pages;
using Jalnotec.ContentLibrary.Widgets;
using Jalnotec.WebFramework.Content;
using Jalnotec.WebFramework.Content.Attributes;
using Jalnotec.WebFramework.Content.Interfaces;
using Jalnotec.Common.Providers;

namespace Jalnotec.Catalog.Content
{
  /// <summary>
  /// URL validation is skipped because the Url override below never keeps a value.
  /// </summary>
  [SkipContentPageUrlValidation]
  public class ProductDetailPage : ContentPage, ICreatableContent
  {
    protected override string DefaultCssClass
    {
      get
      {
        return "product-detail";
      }
    }

    /// <summary>
    /// Always reads as empty, and the setter throws away whatever is assigned, so a URL given to
    /// this page is never kept.
    /// </summary>
    public override string Url
    {
      get
      {
        return string.Empty;
      }

      set
      {
      }
    }

    /// <summary>
    /// Per-request catalog data. ProductDetailPreparer copies its fields into the SEO and Open
    /// Graph properties below, and does nothing at all when this is null.
    /// </summary>
    public virtual CatalogPageModel CatalogPage
    {
      get
      {
        return this.GetPerRequestValue<CatalogPageModel>("CatalogPage");
      }

      set
      {
        this.SetPerRequestValue("CatalogPage", value);
      }
    }

    /// <summary>
    /// Unlike CatalogPage, this is a plain auto-property with no per-request storage.
    /// </summary>
    public virtual CatalogPageModel OldCatalogPage { get; set; }

    /// <summary>
    /// Title and the other overrides that follow use per-request storage. Each getter returns only
    /// what was set through SetPerRequestValue, not a value held by the base class.
    /// </summary>
    public override string Title
    {
      get
      {
        return this.GetPerRequestValue<string>("Title");
      }

      set
      {
        this.SetPerRequestValue("Title", value);
      }
    }

    public override string MetaKeywords
    {
      get
      {
        return this.GetPerRequestValue<string>("MetaKeywords");
      }

      set
      {
        this.SetPerRequestValue("MetaKeywords", value);
      }
    }

    public override string MetaDescription
    {
      get
      {
        return this.GetPerRequestValue<string>("MetaDescription");
      }

      set
      {
        this.SetPerRequestValue("MetaDescription", value);
      }
    }

    public override string CanonicalUrl
    {
      get
      {
        return this.GetPerRequestValue<string>("CanonicalUrl");
      }

      set
      {
        this.SetPerRequestValue("CanonicalUrl", value);
      }
    }

    public override Dictionary<string, string> AlternateLanguageUrls
    {
      get
      {
        return this.GetPerRequestValue<Dictionary<string, string>>("AlternateLanguageUrls");
      }

      set
      {
        this.SetPerRequestValue("AlternateLanguageUrls", value);
      }
    }

    public override string OpenGraphImage
    {
      get
      {
        return this.GetPerRequestValue<string>("OpenGraphImage");
      }

      set
      {
        this.SetPerRequestValue("OpenGraphImage", value);
      }
    }

    public override string OpenGraphTitle
    {
      get
      {
        return this.GetPerRequestValue<string>("OpenGraphTitle");
      }

      set
      {
        this.SetPerRequestValue("OpenGraphTitle", value);
      }
    }

    public override string OpenGraphUrl
    {
      get
      {
        return this.GetPerRequestValue<string>("OpenGraphUrl");
      }

      set
      {
        this.SetPerRequestValue("OpenGraphUrl", value);
      }
    }

    /// <summary>
    /// The only property here that uses GetValue and SetValue. The checkbox attribute exposes it as
    /// an editable field with sort order 127 and a tooltip.
    /// </summary>
    [CheckBoxContentField(SortOrder = 127, Tooltip = "JSON-LD is structured data communicated to search engines about web pages")]
    public virtual bool EnableStructuredPageData
    {
      get
      {
        return this.GetValue<bool>("EnableStructuredPageData");
      }

      set
      {
        this.SetValue("EnableStructuredPageData", value);
      }
    }

    /// <summary>
    /// Filled by ProductDetailPreparer from CatalogPage.StructuredPageData.
    /// </summary>
    public override string StructuredPageData
    {
      get
      {
        return this.GetPerRequestValue<string>("StructuredPageData");
      }
      set
      {
        this.SetPerRequestValue("StructuredPageData", value);
      }
    }
  }
  public class ProductDetailPageCreator : AbstractContentCreator<ProductDetailPage>
  {
    /// <summary>
    /// Builds the page under the home page and hides it from both navigation and site search. The
    /// page is saved before any widget is initialized against it.
    /// </summary>
    protected override ProductDetailPage Create()
    {
      var now = DateTimeProvider.Current.Now;

      var productDetailPage = this.InitializePageWithParentType<ProductDetailPage>(typeof(HomePage), string.Empty);
      productDetailPage.Name = productDetailPage.Title = "Product Detail";
      productDetailPage.ExcludeFromNavigation = true;
      productDetailPage.DisallowFromSiteSearch = true;
      this.SaveItem(productDetailPage, now);

      this.SaveItem(this.InitializeWidget<ProductDetailView>("Content", productDetailPage), now);

      // The first two carousels both show related products. They differ only in relationship name
      // and title: "Accessory" for Accessories and "CrossSell" for Cross Sells.
      var accessoriesCarousel = this.InitializeWidget<ProductCarousel>("Content", productDetailPage);
      accessoriesCarousel.CarouselType = ProductCarouselType.RelatedProducts;
      accessoriesCarousel.RelatedProductsRelationship = "Accessory";
      accessoriesCarousel.Title = "Accessories";
      this.SaveItem(accessoriesCarousel, now);

      var crossSellsCarousel = this.InitializeWidget<ProductCarousel>("Content", productDetailPage);
      crossSellsCarousel.CarouselType = ProductCarouselType.RelatedProducts;
      crossSellsCarousel.RelatedProductsRelationship = "CrossSell";
      crossSellsCarousel.Title = "Cross Sells";
      this.SaveItem(crossSellsCarousel, now);

      // No relationship name is set for the recently viewed carousel; only its type and title are
      // set.
      var recentlyViewedCarousel = this.InitializeWidget<ProductCarousel>("Content", productDetailPage);
      recentlyViewedCarousel.CarouselType = ProductCarouselType.RecentlyViewed;
      recentlyViewedCarousel.Title = "Recently Viewed";
      this.SaveItem(recentlyViewedCarousel, now);

      return productDetailPage;
    }
  }
}
