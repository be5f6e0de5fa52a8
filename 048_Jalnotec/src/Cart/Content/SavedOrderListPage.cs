/*
 * Defines the saved-order list page, a SavedOrderPage, and its creator. The creator places it
 * under MyAccountPage at /MyAccount/SavedOrders and saves it. It then saves Breadcrumb, PageTitle
 * and SavedOrderListView widgets into the Content zone in that order, all sharing the timestamp
 * read at the start.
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

    public class SavedOrderListPage : SavedOrderPage, ICreatableContent
    {
        protected override string DefaultCssClass => "ma-saved-orders";
    }

    public class SavedOrderListPageCreator : AbstractContentCreator<SavedOrderListPage>
    {
        protected override SavedOrderListPage Create()
        {
            var dateTimeStamp = DateTimeProvider.Current.Now;
            var page = this.InitializePageWithParentType<SavedOrderListPage>(typeof(MyAccountPage));
            page.Name = page.Title = "Saved Orders";
            page.Url = "/MyAccount/SavedOrders";
            // Unlike the other page creators in these files, this one does not set
            // ExcludeFromNavigation before saving.
            this.SaveItem(page, dateTimeStamp);

            var breadcrumb = this.InitializeWidget<Breadcrumb>("Content", page);
            this.SaveItem(breadcrumb, dateTimeStamp);

            var pageTitle = this.InitializeWidget<PageTitle>("Content", page);
            this.SaveItem(pageTitle, dateTimeStamp);

            var savedOrdersListView = this.InitializeWidget<SavedOrderListView>("Content", page);
            this.SaveItem(savedOrdersListView, dateTimeStamp);

            return page;
        }
    }
}
