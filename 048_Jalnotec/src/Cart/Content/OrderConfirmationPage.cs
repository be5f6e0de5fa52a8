/*
 * Defines the order confirmation page, an authenticated content page under CartPage, and its
 * creator. The creator places it at /Checkout/OrderConfirmation, hides it from navigation, and
 * saves it with an OrderConfirmationView widget in the Content zone. It then migrates old top
 * content into that widget's TopContent zone. All three steps share the timestamp read at the
 * start.
 */
using Jalnotec.ContentLibrary.Pages;
using Jalnotec.Core.Services;

namespace Jalnotec.Cart.Content
{
    using Jalnotec.Common.Extensions;
    using Jalnotec.Common.Providers;
    using Jalnotec.ContentLibrary.Filters;
    using Jalnotec.Core.Interfaces.Plugins.Security;
    using Jalnotec.Core.Plugins.EntityUtilities;
    using Jalnotec.WebFramework.Content.Interfaces;
    using Jalnotec.WebFramework.Mvc;
    using Jalnotec.WebFramework.Content;

    public class OrderConfirmationPage : AuthenticatedContentPage, ICreatableContent
    {
        protected override string DefaultCssClass => "checkout-order-confirm";
    }

    public class OrderConfirmationPageCreator : AbstractContentCreator<OrderConfirmationPage>
    {
        protected override OrderConfirmationPage Create()
        {
            var dateTimeStamp = DateTimeProvider.Current.Now;
            var page = this.InitializePageWithParentType<OrderConfirmationPage>(typeof(CartPage));
            page.Name = page.Title = "Order Confirmation";
            page.Url = "/Checkout/OrderConfirmation";
            page.ExcludeFromNavigation = true;
            this.SaveItem(page, dateTimeStamp);

            // Unlike the other view widgets in these files, OrderConfirmationView declares no
            // AllowedParents restriction.
            var orderConfirmationView = this.InitializeWidget<OrderConfirmationView>("Content", page);
            // Saved before the migration call below, because that call uses this widget, not the
            // page, as the parent of the migrated content.
            this.SaveItem(orderConfirmationView, dateTimeStamp);

            // Migrate any OrderConfirmation2_TopContent HTML Content widgets and place them as a child of the OrderConfirmationView widget
            this.CreateWidgetFromOldContentIfItExists("OrderConfirmation2_TopContent", "TopContent", orderConfirmationView, dateTimeStamp.DateTime);

            return page;
        }
    }
}
