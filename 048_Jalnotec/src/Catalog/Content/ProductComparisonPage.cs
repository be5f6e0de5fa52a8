/*
 * Defines the product comparison page, its creator, and a widget that can only be placed on that
 * page. The creator puts the page under the home page at a fixed URL and hides it from navigation.
 * It then adds a title widget and the comparison view to the page's Content zone.
 */
using System;
using Jalnotec.ContentLibrary.Pages;
using Jalnotec.ContentLibrary.Widgets;
using Jalnotec.WebFramework.Content;
using Jalnotec.WebFramework.Content.Attributes;
using Jalnotec.WebFramework.Content.Interfaces;
using Jalnotec.Common.Providers;

namespace Jalnotec.Catalog.Content
{
  public class ProductComparisonPage : ContentPage, ICreatableContent
  {
    protected override string DefaultCssClass
    {
      get
      {
        return "product-comparison";
      }
    }
  }

  public class ProductComparisonPageCreator : AbstractContentCreator<ProductComparisonPage>
  {
    protected override ProductComparisonPage Create()
    {
      var now = DateTimeProvider.Current.Now;

      var productComparisonPage = this.InitializePageWithParentType<ProductComparisonPage>(typeof(HomePage), string.Empty);
      productComparisonPage.Name = productComparisonPage.Title = "Product Comparison";
      productComparisonPage.Url = "/Catalog/ProductComparison";
      productComparisonPage.ExcludeFromNavigation = true;
      // The page is saved first, and each widget is then initialized with the page as its parent.
      this.SaveItem(productComparisonPage, now);

      this.SaveItem(this.InitializeWidget<PageTitle>("Content", productComparisonPage), now);
      this.SaveItem(this.InitializeWidget<ProductComparisonView>("Content", productComparisonPage), now);

      return productComparisonPage;
    }
  }

  /// <summary>
  /// Only product comparison pages can hold this widget.
  /// </summary>
  [AllowedParents(typeof(ProductComparisonPage))]
  public class ProductComparisonView : ContentWidget
  {
  }
}
