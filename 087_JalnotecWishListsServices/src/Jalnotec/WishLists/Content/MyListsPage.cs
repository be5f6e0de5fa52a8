using Jalnotec.Common.Providers;
using Jalnotec.ContentLibrary.Pages;
using Jalnotec.ContentLibrary.Widgets;
using Jalnotec.WebFramework.Content;
using Jalnotec.WebFramework.Content.Interfaces;

namespace Jalnotec.WishLists.Content
{
    /// <summary>
    /// The user's lists, each linked to its MyListDetailPage, under My Account; written from the theme's links
    /// (urlForPage 'MyListsPage' of the lists widget and of the list detail's return and leave-list), its view
    /// (Widgets/MyListsView) and the remembered-user pages of IsAuthorizedNavigationFilter.
    /// </summary>
    public class MyListsPage : AuthenticatedContentPage, ICreatableContent
    {
    }

    public class MyListsPageCreator : AbstractContentCreator<MyListsPage>
    {
        protected override MyListsPage Create()
        {
            var now = DateTimeProvider.Current.Now;
            var page = this.InitializePageWithParentType<MyListsPage>(typeof(MyAccountPage));
            page.Name = page.Title = "My Lists";
            page.Url = "/MyAccount/Lists";
            this.SaveItem(page, now);

            this.SaveItem(this.InitializeWidget<Breadcrumb>("Content", page), now);
            this.SaveItem(this.InitializeWidget<PageTitle>("Content", page), now);
            this.SaveItem(this.InitializeWidget<MyListsView>("Content", page), now);

            return page;
        }
    }
}
