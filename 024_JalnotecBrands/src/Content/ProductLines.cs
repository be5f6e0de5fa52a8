/*
 * Brand detail page widget with an editable text Title. Title is stored as a contextual field and
 * reads "Shop By Product Line" until set.
 */
using System;
using Jalnotec.ContentLibrary.ContentFields;
using Jalnotec.ContentLibrary.Widgets;
using Jalnotec.Data.Entities;
using Jalnotec.WebFramework.Content.Attributes;

namespace Jalnotec.Brands.Content
{
  [AllowedParents(new Type[] {typeof(BrandDetailPage)})]
  public class ProductLines : ContentWidget
  {
    [TextContentField]
    public virtual string Title
    {
      get
      {
        return this.GetValue<string>(nameof (Title), "Shop By Product Line", FieldType.Contextual);
      }
      set
      {
        this.SetValue<string>(nameof (Title), value, FieldType.Contextual);
      }
    }
  }
}
