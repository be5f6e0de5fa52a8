/*
 * Creates the order approval list page under the My Account page and saves it with its
 * Content-zone widgets. One timestamp is taken and the page is saved first. A breadcrumb, a page
 * title and the list view are then initialized against it and saved with that same time.
 */
using System;
using Jalnotec.Common.Providers;
using Jalnotec.ContentLibrary.Pages;
using Jalnotec.ContentLibrary.Widgets;
using Jalnotec.WebFramework.Content;

namespace Jalnotec.OrderApproval.Content
{
    public class OrderApprovalListPageCreator : AbstractContentCreator<OrderApprovalListPage>
    {
        protected override OrderApprovalListPage Create()
        {
            DateTimeOffset createdOn = DateTimeProvider.Current.Now;
            // The parent is given by type, MyAccountPage, not by a stored instance.
            OrderApprovalListPage orderApprovalListPage = this.InitializePageWithParentType<OrderApprovalListPage>(typeof(MyAccountPage));
            orderApprovalListPage.Name = orderApprovalListPage.Title = "Order Approval";
            orderApprovalListPage.Url = "/OrderApproval";
            // The page is explicitly shown in navigation, while its details page is excluded.
            orderApprovalListPage.ExcludeFromNavigation = false;
            this.SaveItem(orderApprovalListPage, createdOn);
            Breadcrumb breadcrumb = InitializeWidget<Breadcrumb>("Content", orderApprovalListPage);
            this.SaveItem(breadcrumb, createdOn);
            this.SaveItem(this.InitializeWidget<PageTitle>("Content", orderApprovalListPage), createdOn);
            OrderApprovalListView orderApprovalListView = InitializeWidget<OrderApprovalListView>("Content", orderApprovalListPage);
            this.SaveItem(orderApprovalListView, createdOn);
            return orderApprovalListPage;
        }
    }
}
