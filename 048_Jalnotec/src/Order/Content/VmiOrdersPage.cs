/*
 * Defines the VMI order history page and its creator, which places the page under MyAccountPage at
 * /MyAccount/VmiOrders. The page is hidden from navigation and gets a breadcrumb, a title and the
 * shared OrdersView widget.
 */
using System.ComponentModel.DataAnnotations;
using Jalnotec.Common.Providers;
using Jalnotec.ContentLibrary.Pages;
using Jalnotec.ContentLibrary.Widgets;
using Jalnotec.WebFramework.Content;
using Jalnotec.WebFramework.Content.Attributes;
using Jalnotec.WebFramework.Content.Interfaces;

namespace Jalnotec.Order.Content;

public class VmiOrdersPage : VmiOrdersContentPage, IVmiContent, ICreatableContent
{
    protected override string DefaultCssClass => "ma-order-history";
}

public class VmiOrdersPageCreator : AbstractContentCreator<VmiOrdersPage>
{
    protected override VmiOrdersPage Create()
    {
        var now = DateTimeProvider.Current.Now;
        var page = InitializePageWithParentType<VmiOrdersPage>(typeof(MyAccountPage));
        // The name marks the page as VMI, while the visible title is just "Orders".
        page.Name = "VMI Order History";
        page.Title = "Orders";
        page.Url = "/MyAccount/VmiOrders";
        // Unlike OrdersPage, this page is kept out of navigation; DisallowFromSiteSearch is left
        // unset.
        page.ExcludeFromNavigation = true;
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
