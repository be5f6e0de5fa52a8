/*
 * Defines the review-and-pay page, an authenticated content page under CartPage, and its creator.
 * The creator sets it at /Checkout/ReviewAndPay, hides it from navigation, and saves it. It then
 * adds and saves a ReviewAndPayView in the Content zone and moves old top content into that view's
 * TopContent zone, using one timestamp throughout.
 */
using Jalnotec.ContentLibrary.Pages;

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

    public class ReviewAndPayPage : AuthenticatedContentPage, ICreatableContent
    {
        protected override string DefaultCssClass => "checkout-review-pay";
    }

    public class ReviewAndPayPageCreator : AbstractContentCreator<ReviewAndPayPage>
    {
        protected override ReviewAndPayPage Create()
        {
            var dateTimeStamp = DateTimeProvider.Current.Now;
            var page = this.InitializePageWithParentType<ReviewAndPayPage>(typeof(CartPage));
            page.Name = page.Title = "Review and Pay";
            page.Url = "/Checkout/ReviewAndPay";
            page.ExcludeFromNavigation = true;
            this.SaveItem(page, dateTimeStamp);

            var reviewAndPayView = this.InitializeWidget<ReviewAndPayView>("Content", page);
            // Saved before the TopContent migration below, which takes this widget rather than the
            // page as its parent.
            this.SaveItem(reviewAndPayView, dateTimeStamp);

            // Migrate any ReviewAndPay2_TopContent HTML Content widgets and place them as a child of the ReviewAndPayView widget
            this.CreateWidgetFromOldContentIfItExists("ReviewAndPay2_TopContent", "TopContent", reviewAndPayView, dateTimeStamp.DateTime);

            return page;
        }
    }
}
