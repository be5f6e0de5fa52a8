/*
 * Empty content widget; its AllowedParents attribute names BrandsPage as parent.
 */
using System;
using Jalnotec.ContentLibrary.Widgets;
using Jalnotec.WebFramework.Content.Attributes;

namespace Jalnotec.Brands.Content
{
  [AllowedParents(new Type[] {typeof(BrandsPage)})]
  public class BrandsView : ContentWidget
  {
  }
}
