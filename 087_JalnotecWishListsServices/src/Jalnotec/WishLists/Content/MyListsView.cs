using Jalnotec.ContentLibrary.Widgets;
using Jalnotec.WebFramework.Content.Attributes;

namespace Jalnotec.WishLists.Content
{
    /// <summary>
    /// The lists of MyListsPage; written from the theme's view (Widgets/MyListsView).
    /// </summary>
    [AllowedParents(typeof(MyListsPage))]
    public class MyListsView : ContentWidget
    {
    }
}
