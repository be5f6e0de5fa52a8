/*
 * Defines the order detail page, the creator that builds it once, and the detail widget. The
 * creator places the page under OrdersPage and saves it. It then adds a breadcrumb, a title and
 * the detail view to the "Content" zone and saves each one, all with a single timestamp.
 */
using System.ComponentModel.DataAnnotations;
using Jalnotec.Common.Providers;
using Jalnotec.ContentLibrary.Pages;
using Jalnotec.ContentLibrary.Widgets;
using Jalnotec.WebFramework.Content;
using Jalnotec.WebFramework.Content.Attributes;
using Jalnotec.WebFramework.Content.Interfaces;

namespace Jalnotec.Order.Content;

public class OrderDetailPage : OrdersContentPage, ICreatableContent
{
    protected override string DefaultCssClass => "ma-order-details";
}

public class OrderDetailPageCreator : AbstractContentCreator<OrderDetailPage>
{
    protected override OrderDetailPage Create()
    {
        // The time is captured once and reused for every save, so the page and its widgets share
        // one timestamp.
        var now = DateTimeProvider.Current.Now;
        var page = InitializePageWithParentType<OrderDetailPage>(typeof(OrdersPage));
        page.Name = page.Title = "Order Details";
        page.Url = "/MyAccount/Orders/Details";
        page.ExcludeFromNavigation = true;
        page.DisallowFromSiteSearch = true;
        SaveItem(page, now);

        var breadcrumb = InitializeWidget<Breadcrumb>("Content", page);
        SaveItem(breadcrumb, now);

        var pageTitle = InitializeWidget<PageTitle>("Content", page);
        SaveItem(pageTitle, now);

        var orderDetailView = InitializeWidget<OrderDetailView>("Content", page);
        SaveItem(orderDetailView, now);

        return page;
    }
}

/// <summary>
/// The same widget is also allowed on the guest status page and the VMI detail page.
/// </summary>
[AllowedParents(typeof(OrderDetailPage), typeof(OrderStatusPage), typeof(VmiOrderDetailPage))]
public class OrderDetailView : ContentWidget
{
}
