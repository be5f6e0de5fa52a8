/*
 * Defines the order history page, its creator and the order list widget. The creator places the
 * page under MyAccountPage at /MyAccount/Orders and saves it. It then adds a breadcrumb, a title
 * and OrdersView, reusing one timestamp.
 */
using System.ComponentModel.DataAnnotations;
using Jalnotec.Common.Providers;
using Jalnotec.ContentLibrary.Pages;
using Jalnotec.ContentLibrary.Widgets;
using Jalnotec.WebFramework.Content;
using Jalnotec.WebFramework.Content.Attributes;
using Jalnotec.WebFramework.Content.Interfaces;

namespace Jalnotec.Order.Content;

public class OrdersPage : OrdersContentPage, ICreatableContent
{
    protected override string DefaultCssClass => "ma-order-history";
}

public class OrdersPageCreator : AbstractContentCreator<OrdersPage>
{
    protected override OrdersPage Create()
    {
        var now = DateTimeProvider.Current.Now;
        var page = InitializePageWithParentType<OrdersPage>(typeof(MyAccountPage));
        page.Name = page.Title = "Order History";
        page.Url = "/MyAccount/Orders";
        // Unlike the detail and guest pages, this page is not excluded from navigation or site
        // search.
        SaveItem(page, now);

        var breadcrumb = InitializeWidget<Breadcrumb>("Content", page);
        SaveItem(breadcrumb, now);

        var pageTitle = InitializeWidget<PageTitle>("Content", page);
        SaveItem(pageTitle, now);

        var ordersView = InitializeWidget<OrdersView>("Content", page);
        SaveItem(ordersView, now);

        return page;
    }
}

/// <summary>
/// VmiOrdersPage hosts the same widget.
/// </summary>
[AllowedParents(typeof(OrdersPage), typeof(VmiOrdersPage))]
public class OrdersView : ContentWidget
{
}
