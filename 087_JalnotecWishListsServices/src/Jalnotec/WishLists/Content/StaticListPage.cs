using Jalnotec.Common.Providers;
using Jalnotec.ContentLibrary.Pages;
using Jalnotec.WebFramework.Content;
using Jalnotec.WebFramework.Content.Interfaces;

namespace Jalnotec.WishLists.Content
{
    /// <summary>
    /// A list shared by its link, which its visitor may save as a list of their own after signing in; written from
    /// the theme's links (urlForPage 'StaticListPage' of the sign-in page) and its view (Widgets/StaticListView).
    /// </summary>
    public class StaticListPage : ContentPage, ICreatableContent
    {
    }

    public class StaticListPageCreator : AbstractContentCreator<StaticListPage>
    {
        protected override StaticListPage Create()
        {
            var now = DateTimeProvider.Current.Now;
            var page = this.InitializePageWithParentType<StaticListPage>(typeof(HomePage));
            page.Name = page.Title = "Shared List";
            page.Url = "/StaticList";
            page.ExcludeFromNavigation = true;
            page.DisallowFromSiteSearch = true;
            this.SaveItem(page, now);

            this.SaveItem(this.InitializeWidget<StaticListView>("Content", page), now);

            return page;
        }
    }
}
