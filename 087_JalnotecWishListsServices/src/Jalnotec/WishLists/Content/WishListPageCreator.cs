/*
 * Creates the wish lists content page under the my-account page with "Standard", named Wishlists,
 * at /MyAccount/Wishlists. Every item is saved with one timestamp taken at the start. The page is
 * saved before its widgets, so they have a saved page to attach to. The widgets are then added to
 * its Content zone in this order: breadcrumb, page title, any old top content, and the wish list
 * view, whose delete message is copied from old content when it exists.
 */
using Jalnotec.ContentLibrary.Widgets;
using Jalnotec.Common.Providers;
using Jalnotec.ContentLibrary.Pages;
using Jalnotec.WebFramework.Content;

namespace Jalnotec.WishLists.Content
{
    public class WishListPageCreator : AbstractContentCreator<WishListPage>
    {
        protected override WishListPage Create()
        {
            var now = DateTimeProvider.Current.Now;
            WishListPage page = this.InitializePageWithParentType<WishListPage>(typeof(MyAccountPage), "Standard");
            page.Name = page.Title = "Wishlists";
            page.Url = "/MyAccount/Wishlists";
            this.SaveItem(page, now);
            Breadcrumb breadcrumb = this.InitializeWidget<Breadcrumb>("Content", page, string.Empty);
            this.SaveItem(breadcrumb, now);
            PageTitle pageTitle = this.InitializeWidget<PageTitle>("Content", page, string.Empty);
            this.SaveItem(pageTitle, now);
            this.CreateWidgetFromOldContentIfItExists("WishList1_TopContent", "Content", page, now);
            WishListView wishListView = this.InitializeWidget<WishListView>("Content", page, string.Empty);
            this.SaveItem(wishListView, now);
            this.CreateContentItemFieldFromOldContentIfItExists("WishList1_DeleteWishListSuccess", wishListView, now, "DeleteWishlistMessage");

            return page;
        }
    }
}
