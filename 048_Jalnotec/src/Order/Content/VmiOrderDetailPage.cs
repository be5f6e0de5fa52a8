/*
 * Defines the VMI order detail page and its creator. The page belongs to the VmiOrdersContentPage
 * family, so VmiOrdersIsAuthorizedFilter governs it. It reuses OrderDetailView and the
 * ma-order-details class from the regular detail page.
 */
using System.ComponentModel.DataAnnotations;
using Jalnotec.Common.Providers;
using Jalnotec.ContentLibrary.Pages;
using Jalnotec.ContentLibrary.Widgets;
using Jalnotec.WebFramework.Content;
using Jalnotec.WebFramework.Content.Attributes;
using Jalnotec.WebFramework.Content.Interfaces;

namespace Jalnotec.Order.Content;

public class VmiOrderDetailPage : VmiOrdersContentPage, IVmiContent, ICreatableContent
{
    protected override string DefaultCssClass => "ma-order-details";
}

public class VmiOrderDetailPageCreator : AbstractContentCreator<VmiOrderDetailPage>
{
    protected override VmiOrderDetailPage Create()
    {
        var now = DateTimeProvider.Current.Now;
        var page = InitializePageWithParentType<VmiOrderDetailPage>(typeof(VmiOrdersPage));
        // Name and Title differ: the internal name marks the page as VMI, while the visible title
        // matches the regular detail page.
        page.Name = "VMI Order Details";
        page.Title = "Order Details";
        page.Url = "/MyAccount/VmiOrders/Details";
        page.ExcludeFromNavigation = true;
        // Hidden from both navigation and site search, like OrderDetailPage.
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
