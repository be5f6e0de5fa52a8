/*
 * Defines the checkout address page, which is an authenticated content page, and its creator. The
 * creator places the page under CartPage at /Checkout/Addresses and hides it from navigation. It
 * saves the page, then adds and saves one CheckoutAddressView widget in the Content zone, with
 * both saves sharing one timestamp.
 */
using Jalnotec.ContentLibrary.Pages;

namespace Jalnotec.Cart.Content
{
    using Jalnotec.Common.Extensions;
    using Jalnotec.Common.Providers;
    using Jalnotec.Core.Interfaces.Plugins.Security;
    using Jalnotec.Core.Plugins.EntityUtilities;
    using Jalnotec.ContentLibrary.Filters;
    using Jalnotec.WebFramework.Content.Interfaces;
    using Jalnotec.WebFramework.Mvc;
    using Jalnotec.WebFramework.Content;
    using Jalnotec.Cart.Services.Dtos;

    public class CheckoutAddressPage : AuthenticatedContentPage, ICreatableContent
    {
        protected override string DefaultCssClass => "checkout-addresses";
    }

    public class CheckoutAddressPageCreator : AbstractContentCreator<CheckoutAddressPage>
    {
        protected override CheckoutAddressPage Create()
        {
            var dateTimeStamp = DateTimeProvider.Current.Now;
            var page = this.InitializePageWithParentType<CheckoutAddressPage>(typeof(CartPage));
            page.Name = page.Title = "Addresses";
            page.Url = "/Checkout/Addresses";
            page.ExcludeFromNavigation = true;
            this.SaveItem(page, dateTimeStamp);

            // CheckoutAddressView accepts only CheckoutAddressPage as a parent, so this widget
            // must go on this page type.
            var checkoutAddressView = this.InitializeWidget<CheckoutAddressView>("Content", page);
            this.SaveItem(checkoutAddressView, dateTimeStamp);

            return page;
        }
    }
}
