using Jalnotec.ContentLibrary.ContentFields;
using Jalnotec.ContentLibrary.Widgets;
using Jalnotec.WebFramework.Content.Attributes;

namespace Jalnotec.WishLists.Content
{
    /// <summary>
    /// The wish lists widget of WishListPage; written from its creator and the theme's view (Widgets/WishListView).
    /// </summary>
    [AllowedParents(typeof(WishListPage))]
    public class WishListView : ContentWidget
    {
        [RichTextContentField(SortOrder = 0)]
        public virtual string DeleteWishlistMessage
        {
            get => this.GetValue("DeleteWishlistMessage", "<span>Your list was deleted.</span>");
            set => this.SetValue("DeleteWishlistMessage", value);
        }
    }
}
