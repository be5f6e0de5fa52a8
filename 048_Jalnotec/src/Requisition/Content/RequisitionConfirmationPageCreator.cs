/*
 * Builds the requisition confirmation page under the cart page, then saves a page title and a
 * rich-content message widget on it.
 */
using Jalnotec.Cart.Content;
using Jalnotec.Common.Providers;
using Jalnotec.ContentLibrary.Pages;
using Jalnotec.ContentLibrary.Widgets;
using Jalnotec.WebFramework.Content;

namespace Jalnotec.Requisition.Content
{
    public class RequisitionConfirmationPageCreator : AbstractContentCreator<RequisitionConfirmationPage>
    {
        protected override RequisitionConfirmationPage Create()
        {
            // One timestamp is reused so the page and its widgets are saved with the same time.
            var now = DateTimeProvider.Current.Now;

            var page = InitializePageWithParentType<RequisitionConfirmationPage>(typeof(CartPage));
            page.Name = page.Title = "Requisition Confirmation";
            page.Url = "/Requisition/Confirmation";
            // The page is saved before the widgets that are initialized against it.
            this.SaveItem(page, now);

            this.SaveItem(this.InitializeWidget<PageTitle>("Content", page), now);
            var messageWidget = this.InitializeWidget<RichContent>("Content", page);
            messageWidget.Body = "<p>Your requisition has been submitted for approval";
            this.SaveItem(messageWidget, now);

            return page;
        }
    }
}
