/*
 * A widget for product list pages that holds two rich-text fields. Each field falls back to a
 * fixed HTML message when no value is stored.
 */
using Jalnotec.ContentLibrary.ContentFields;
using Jalnotec.ContentLibrary.Widgets;
using Jalnotec.WebFramework.Content.Attributes;

namespace Jalnotec.Catalog.Content
{
  [AllowedParents(typeof(ProductListPage))]
  public class ProductListView : ContentWidget
  {
    [RichTextContentField]
    public virtual string NoProductsFound
    {
      get
      {
        // The second argument is the value returned when nothing is stored under
        // "NoProductsFound".
        return this.GetValue<string>("NoProductsFound", "<div>We're sorry, there were no products found.</div>");
      }

      set
      {
        this.SetValue("NoProductsFound", value);
      }
    }

    [RichTextContentField]
    public virtual string NoSearchResultsFound
    {
      get
      {
        // Follows the same fallback pattern, with its own default message.
        return this.GetValue<string>("NoSearchResultsFound", "<div>We're sorry, your search returned no results.</div>");
      }

      set
      {
        this.SetValue("NoSearchResultsFound", value);
      }
    }
  }
}
