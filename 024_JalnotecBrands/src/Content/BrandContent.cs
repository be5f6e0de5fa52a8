/*
 * Widget with no fields that names BrandDetailPage as its allowed parent type.
 */
using Jalnotec.ContentLibrary.Widgets;
using Jalnotec.WebFramework.Content.Attributes;

namespace Jalnotec.Brands.Content
{
    [AllowedParents(typeof(BrandDetailPage))]
    public class BrandContent : ContentWidget
    {
    }
}
