using Jalnotec.ContentLibrary.Widgets;
using Jalnotec.WebFramework.Content.Attributes;

namespace Jalnotec.WishLists.Content
{
    /// <summary>
    /// The shared list of StaticListPage; written from the theme's view (Widgets/StaticListView).
    /// </summary>
    [AllowedParents(typeof(StaticListPage))]
    public class StaticListView : ContentWidget
    {
    }
}
