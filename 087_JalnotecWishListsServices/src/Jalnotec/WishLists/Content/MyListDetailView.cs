using Jalnotec.ContentLibrary.Widgets;
using Jalnotec.WebFramework.Content.Attributes;

namespace Jalnotec.WishLists.Content
{
    /// <summary>
    /// The list of MyListDetailPage; written from the theme's view (Widgets/MyListDetailView).
    /// </summary>
    [AllowedParents(typeof(MyListDetailPage))]
    public class MyListDetailView : ContentWidget
    {
    }
}
