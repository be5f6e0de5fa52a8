/*
 * Defines the saved-order detail page, a SavedOrderPage, and its creator. The creator places it
 * under SavedOrderListPage at /MyAccount/SavedOrders/Detail, a path below the list page's own URL.
 * It hides the page from navigation and site search, then saves Breadcrumb, PageTitle and
 * SavedOrderDetailView widgets into the Content zone in that order, all with one shared timestamp.
 */
using Jalnotec.ContentLibrary.Pages;
using Jalnotec.ContentLibrary.Widgets;

namespace Jalnotec.Cart.Content
{
    using Jalnotec.Common.Extensions;
    using Jalnotec.Common.Providers;
    using Jalnotec.WebFramework.Content.Interfaces;
    using Jalnotec.WebFramework.Mvc;
    using Jalnotec.WebFramework.Content;

    public class SavedOrderDetailPage : SavedOrderPage, ICreatableContent
    {
        protected override string DefaultCssClass => "ma-saved-order-details";
    }

    public class SavedOrderDetailPageCreator : AbstractContentCreator<SavedOrderDetailPage>
    {
        protected override SavedOrderDetailPage Create()
        {
            var dateTimeStamp = DateTimeProvider.Current.Now;
            var page = this.InitializePageWithParentType<SavedOrderDetailPage>(typeof(SavedOrderListPage));
            page.Name = page.Title = "Saved Order Details";
            page.Url = "/MyAccount/SavedOrders/Detail";
            page.ExcludeFromNavigation = true;
            // The list page's creator does not set this flag, so of the two saved-order pages only
            // the detail page is kept out of site search.
            page.DisallowFromSiteSearch = true;
            this.SaveItem(page, dateTimeStamp);

            var breadcrumb = this.InitializeWidget<Breadcrumb>("Content", page);
            this.SaveItem(breadcrumb, dateTimeStamp);

            var pageTitle = this.InitializeWidget<PageTitle>("Content", page);
            this.SaveItem(pageTitle, dateTimeStamp);

            var savedOrdersDetailView = this.InitializeWidget<SavedOrderDetailView>("Content", page);
            this.SaveItem(savedOrdersDetailView, dateTimeStamp);

            return page;
        }
    }
}
