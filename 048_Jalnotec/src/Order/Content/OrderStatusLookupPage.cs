/*
 * Defines the guest order status lookup page, its creator and the lookup form widget. The creator
 * places the page under HomePage at /OrderStatus and keeps it out of navigation but not out of
 * site search. It saves the page first, then adds a breadcrumb, a title, an introductory
 * rich-content block and the lookup view, in that order.
 */
using System.ComponentModel.DataAnnotations;
using Jalnotec.Common.Providers;
using Jalnotec.ContentLibrary.Pages;
using Jalnotec.ContentLibrary.Widgets;
using Jalnotec.WebFramework.Content;
using Jalnotec.WebFramework.Content.Attributes;
using Jalnotec.WebFramework.Content.Interfaces;

namespace Jalnotec.Order.Content;

public class OrderStatusLookupPage : OrdersContentPage, ICreatableContent
{
    protected override string DefaultCssClass => "order-status-lookup";
}

public class OrderStatusLookupPageCreator : AbstractContentCreator<OrderStatusLookupPage>
{
    protected override OrderStatusLookupPage Create()
    {
        var now = DateTimeProvider.Current.Now;
        var page = InitializePageWithParentType<OrderStatusLookupPage>(typeof(HomePage));
        // Name and Title get different values here, unlike the detail pages, which assign both at
        // once.
        page.Name = "Order Status Lookup";
        page.Title = "Check Your Order Status";
        page.Url = "/OrderStatus";
        page.ExcludeFromNavigation = true;
        SaveItem(page, now);

        var breadcrumb = InitializeWidget<Breadcrumb>("Content", page);
        SaveItem(breadcrumb, now);

        var pageTitle = InitializeWidget<PageTitle>("Content", page);
        SaveItem(pageTitle, now);

        var richContent = InitializeWidget<RichContent>("Content", page);
        // The intro text tells the visitor to enter the order number plus the checkout email
        // address or postal code.
        richContent.Body = "<p>View an order by entering the order number, as well as the email address or postal code used during checkout.</p>";
        SaveItem(richContent, now);

        var orderStatusLookupView = InitializeWidget<OrderStatusLookupView>("Content", page);
        SaveItem(orderStatusLookupView, now);

        return page;
    }
}

[AllowedParents(typeof(OrderStatusLookupPage))]
public class OrderStatusLookupView : ContentWidget
{
}
