/*
 * Defines the guest order status page and its creator, which places the page under
 * OrderStatusLookupPage at /OrderStatus/Details. The page is hidden from navigation and gets a
 * breadcrumb and the shared OrderDetailView.
 */
using System.ComponentModel.DataAnnotations;
using Jalnotec.Common.Providers;
using Jalnotec.ContentLibrary.Pages;
using Jalnotec.ContentLibrary.Widgets;
using Jalnotec.WebFramework.Content;
using Jalnotec.WebFramework.Content.Attributes;
using Jalnotec.WebFramework.Content.Interfaces;

namespace Jalnotec.Order.Content;

public class OrderStatusPage : OrdersContentPage, ICreatableContent
{
    /// <summary>
    /// Adds ma-order-details next to its own class; OrderDetailPage and VmiOrderDetailPage use the
    /// same class.
    /// </summary>
    protected override string DefaultCssClass => "order-status ma-order-details";
}

public class OrderStatusPageCreator : AbstractContentCreator<OrderStatusPage>
{
    protected override OrderStatusPage Create()
    {
        var now = DateTimeProvider.Current.Now;
        var page = InitializePageWithParentType<OrderStatusPage>(typeof(OrderStatusLookupPage));
        page.Name = "Order Status";
        page.Title = page.Name;
        page.Url = "/OrderStatus/Details";
        page.ExcludeFromNavigation = true;
        SaveItem(page, now);

        var breadcrumb = InitializeWidget<Breadcrumb>("Content", page);
        SaveItem(breadcrumb, now);

        // No PageTitle widget is added here, unlike the other order pages.
        var orderDetailView = InitializeWidget<OrderDetailView>("Content", page);
        SaveItem(orderDetailView, now);

        return page;
    }
}
