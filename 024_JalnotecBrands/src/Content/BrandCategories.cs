/*
 * Content widget for brand detail pages that holds an editable Title field. The getter passes
 * "Shop by Category" as the value to use when none is stored.
 */
using Jalnotec.ContentLibrary.ContentFields;
using Jalnotec.ContentLibrary.Widgets;
using Jalnotec.Data.Entities;
using Jalnotec.WebFramework.Content.Attributes;

namespace Jalnotec.Brands.Content
{
    [AllowedParents(typeof(BrandDetailPage))]
    public class BrandCategories : ContentWidget
    {
        [TextContentField]
        public virtual string Title
        {
            get => this.GetValue("Title", "Shop by Category", FieldType.Contextual);
            set => this.SetValue("Title", value, FieldType.Contextual);
        }
    }
}
