/*
 * Defines the product list page and its creator. Like the detail page, it reports an empty URL and
 * keeps its title, meta, canonical, alternate-language and Open Graph URL values in per-request
 * storage for ProductListPreparer to fill. Its Open Graph image and title, however, stay base
 * properties exposed as editor fields. The creator adds one list view and seeds two of that view's
 * fields from old content.
 */
using Jalnotec.Catalog.WebApi.V1.ApiModels;
using Jalnotec.ContentLibrary.ContentFields;
using Jalnotec.ContentLibrary.Pages;
using Jalnotec.ContentLibrary.Widgets;
using Jalnotec.WebFramework.Content;
using Jalnotec.WebFramework.Content.Attributes;
using Jalnotec.WebFramework.Content.Interfaces;
using Jalnotec.Common.Providers;
using System.Collections.Generic;

namespace Jalnotec.Catalog.Content
{
  /// <summary>
  /// Validation is skipped because the Url override below never holds a value.
  /// </summary>
  [SkipContentPageUrlValidation]
  public class ProductListPage : ContentPage, ICreatableContent
  {
    protected override string DefaultCssClass
    {
      get
      {
        // Two CSS classes in one string, applied together.
        return "product-list category-list";
      }
    }

    /// <summary>
    /// Always reads as empty and ignores any assignment.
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
    /// Set per request. ProductListPreparer skips all copying when this is null.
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

    /// <summary>
    /// Delegates to the base property and adds a file picker over image files so an editor can set
    /// it. The preparer overwrites it only when it finds a non-null image.
    /// </summary>
    [FilePickerField(DisplayName = "Open Graph Image", ResourceType = "ImageFiles", SortOrder = 26)]
    public override string OpenGraphImage
    {
      get
      {
        return base.OpenGraphImage;
      }

      set
      {
        base.OpenGraphImage = value;
      }
    }

    /// <summary>
    /// Also backed by the base property and shown as a text field at sort order 24. The preparer
    /// still overwrites it whenever a catalog model is present.
    /// </summary>
    [TextContentField(DisplayName = "Open Graph Title", SortOrder = 24)]
    public override string OpenGraphTitle
    {
      get
      {
        return base.OpenGraphTitle;
      }

      set
      {
        base.OpenGraphTitle = value;
      }
    }

    /// <summary>
    /// Stored per request, unlike the two Open Graph fields above.
    /// </summary>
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
  }

  public class ProductListPageCreator : AbstractContentCreator<ProductListPage>
  {
    protected override ProductListPage Create()
    {
      var now = DateTimeProvider.Current.Now;

      var productListPage = this.InitializePageWithParentType<ProductListPage>(typeof(HomePage), string.Empty);
      productListPage.Name = productListPage.Title = "Product List";
      productListPage.ExcludeFromNavigation = true;
      this.SaveItem(productListPage, now);

      var productListView = this.InitializeWidget<ProductListView>("Content", productListPage);
      this.SaveItem(productListView, now);

      // Each call pairs an old content key with a list view field: "ProductList4_NoProductsFound"
      // goes with NoProductsFound, and "SearchResults_NoResultsFound" goes with
      // NoSearchResultsFound.
      this.CreateContentItemFieldFromOldContentIfItExists("ProductList4_NoProductsFound", productListView, now, "NoProductsFound");

      this.CreateContentItemFieldFromOldContentIfItExists("SearchResults_NoResultsFound", productListView, now, "NoSearchResultsFound");

      return productListPage;
    }
  }
}
