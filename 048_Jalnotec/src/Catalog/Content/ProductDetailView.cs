/*
 * A widget that can only be placed on product detail pages.
 */
using Jalnotec.ContentLibrary.Widgets;
using Jalnotec.WebFramework.Content.Attributes;

namespace Jalnotec.Catalog.Content
{
  [AllowedParents(typeof(ProductDetailPage))]
  public class ProductDetailView : ContentWidget
  {
  }
}
