/*
 * Creates the quick order page under the home page at /QuickOrder, hidden from navigation. It then
 * fills the page's Content area with a breadcrumb, a page title, the old top content and the quick
 * order widget. All items share one captured timestamp.
 */
using Jalnotec.Common.Providers;
using Jalnotec.ContentLibrary.Attributes;
using Jalnotec.ContentLibrary.ContentFiltering;
using Jalnotec.ContentLibrary.CreatorOperations;
using Jalnotec.ContentLibrary.Pages;
using Jalnotec.ContentLibrary.Widgets;
using Jalnotec.WebFramework.Content;
using Jalnotec.WebFramework.Content.Attributes;

namespace Jalnotec.QuickOrder.Content
{
    public class QuickOrderPageCreator : AbstractContentCreator<QuickOrderPage>
    {
        protected override QuickOrderPage Create()
        {
            var time = DateTimeProvider.Current.Now;

            // Initialize page.
            var page = this.InitializePageWithParentType<QuickOrderPage>(typeof(HomePage));
            page.Name = page.Title = "Quick Order";
            page.Url = "/QuickOrder";
            page.ExcludeFromNavigation = true;
            this.SaveItem(page, time);

            // Migration
            var breadcrumb = this.InitializeWidget<Breadcrumb>("Content", page);
            this.SaveItem(breadcrumb, time);
            this.SaveItem(this.InitializeWidget<PageTitle>("Content", page), time);
            // Passes the old content key QuickOrder2_TopContent and the capture time as a plain
            // DateTime, unlike SaveItem, which receives time itself.
            this.CreateWidgetFromOldContentIfItExists("QuickOrder2_TopContent", "Content", page, time.DateTime);

            // QuickOrderView accepts only a QuickOrderPage as its parent.
            var quickOrder = this.InitializeWidget<QuickOrderView>("Content", page);
            this.SaveItem(quickOrder, time);

            return page;
        }
    }
}
