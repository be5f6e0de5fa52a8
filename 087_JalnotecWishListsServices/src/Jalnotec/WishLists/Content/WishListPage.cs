using Jalnotec.ContentLibrary.Pages;
using Jalnotec.WebFramework.Content.Interfaces;

namespace Jalnotec.WishLists.Content
{
    /// <summary>
    /// The My Account wish lists page that WishListPageCreator makes; written from its creator.
    /// </summary>
    public class WishListPage : AuthenticatedContentPage, ICreatableContent
    {
    }
}
