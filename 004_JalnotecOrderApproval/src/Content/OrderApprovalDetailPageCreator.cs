/*
 * Creates the order approval details page beneath the list page and saves it along with three
 * widgets in its Content zone. Create reads one timestamp and saves the page first. It then
 * initializes a breadcrumb, a page title and the detail view against that page and saves each one,
 * all stamped with the same time.
 */
using System;
using Jalnotec.Common.Providers;
using Jalnotec.ContentLibrary.Pages;
using Jalnotec.ContentLibrary.Widgets;
using Jalnotec.WebFramework.Content;

namespace Jalnotec.OrderApproval.Content
{
    public class OrderApprovalDetailPageCreator : AbstractContentCreator<OrderApprovalDetailPage>
    {
        protected override OrderApprovalDetailPage Create()
        {
            DateTimeOffset createdOn = DateTimeProvider.Current.Now;
            // The parent is given as the OrderApprovalListPage type rather than as an instance.
            OrderApprovalDetailPage orderApprovalDetailPage = this.InitializePageWithParentType<OrderApprovalDetailPage>(typeof (OrderApprovalListPage));
            orderApprovalDetailPage.Name = orderApprovalDetailPage.Title = "Order Approval Details";
            orderApprovalDetailPage.Url = "/OrderApproval/Details";
            // This page is hidden from both navigation and site search, unlike the list page,
            // which stays in navigation.
            orderApprovalDetailPage.ExcludeFromNavigation = true;
            orderApprovalDetailPage.DisallowFromSiteSearch = true;
            this.SaveItem(orderApprovalDetailPage, createdOn);
            Breadcrumb breadcrumb = InitializeWidget<Breadcrumb>("Content", orderApprovalDetailPage);
            this.SaveItem(breadcrumb, createdOn);
            this.SaveItem(this.InitializeWidget<PageTitle>("Content", orderApprovalDetailPage), createdOn);
            OrderApprovalDetailView orderApprovalDetailView = InitializeWidget<OrderApprovalDetailView>("Content", orderApprovalDetailPage);
            this.SaveItem(orderApprovalDetailView, createdOn);
            return orderApprovalDetailPage;
        }
    }
}
