/*
 * Content page type that declares NewsPage as its allowed child type.
 */
using Jalnotec.WebFramework.Content.Attributes;

namespace Jalnotec.ContentLibrary.Pages
{
    [AllowedChildren(typeof(NewsPage))]
    public class NewsList : ContentPage
    {
    }
}
