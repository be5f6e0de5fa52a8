/*
 * Content widget with no fields of its own, allowed only on brands pages.
 */
using Jalnotec.ContentLibrary.Pages;
using Jalnotec.ContentLibrary.Widgets;
using Jalnotec.WebFramework.Content.Attributes;

namespace Jalnotec.Brands.Content
{
    [AllowedParents(typeof(BrandsPage))]
    public class BrandsView : ContentWidget
    {
    }
}
