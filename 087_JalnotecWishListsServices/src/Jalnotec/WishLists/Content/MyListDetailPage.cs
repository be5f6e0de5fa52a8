using Jalnotec.Common.Providers;
using Jalnotec.ContentLibrary.Pages;
using Jalnotec.ContentLibrary.Widgets;
using Jalnotec.WebFramework.Content;
using Jalnotec.WebFramework.Content.Interfaces;

namespace Jalnotec.WishLists.Content
{
    /// <summary>
    /// One of the user's lists (?id=, or ?invite= for a list shared with the user), under the lists page (MyListsPage, which its view returns to);
    /// written from the theme's links (urlForPage 'MyListDetailPage') and the share mails' RedirectTo/MyListDetailPage.
    /// </summary>
    public class MyListDetailPage : AuthenticatedContentPage, ICreatableContent
    {
    }

    public class MyListDetailPageCreator : AbstractContentCreator<MyListDetailPage>
    {
        protected override MyListDetailPage Create()
        {
            var now = DateTimeProvider.Current.Now;
            var page = this.InitializePageWithParentType<MyListDetailPage>(typeof(MyListsPage));
            page.Name = page.Title = "List Details";
            page.Url = "/MyAccount/Wishlists/Detail";
            page.ExcludeFromNavigation = true;
            page.DisallowFromSiteSearch = true;
            this.SaveItem(page, now);

            this.SaveItem(this.InitializeWidget<Breadcrumb>("Content", page), now);
            this.SaveItem(this.InitializeWidget<MyListDetailView>("Content", page), now);

            return page;
        }
    }
}
