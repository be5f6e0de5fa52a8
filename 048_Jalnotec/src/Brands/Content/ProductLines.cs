/*
 * Content widget for brand detail pages with one editable title, which reads 'Shop By Product
 * Line' when no value is set.
 */
using Jalnotec.ContentLibrary.ContentFields;
using Jalnotec.ContentLibrary.Widgets;
using Jalnotec.WebFramework.Content.Attributes;

namespace Jalnotec.Brands.Content
{
    [AllowedParents(typeof(BrandDetailPage))]
    public class ProductLines : ContentWidget
    {
        [TextContentField]
        public virtual string Title { get => GetValue("Title", "Shop By Product Line"); set => SetValue("Title", value); }
    }
}
