/*
 * Empty content widget; its AllowedParents attribute names BrandDetailPage as parent.
 */
using System;
using Jalnotec.ContentLibrary.Widgets;
using Jalnotec.WebFramework.Content.Attributes;

namespace Jalnotec.Brands.Content
{
  [AllowedParents(new Type[] {typeof(BrandDetailPage)})]
  public class ShopAllProducts : ContentWidget
  {
  }
}
