/*
 * Content widget with no fields, allowed only on brand detail pages.
 */
using Jalnotec.ContentLibrary.Widgets;
using Jalnotec.WebFramework.Content.Attributes;

namespace Jalnotec.Brands.Content
{
    [AllowedParents(typeof(BrandDetailPage))]
    public class VisitBrandWebsite : ContentWidget
    {
    }
}
