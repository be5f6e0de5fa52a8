/*
 * Builds the invoice history page under the My Account page and saves it. It then adds breadcrumb,
 * page title and invoice list widgets to the page's Content area, all saved with one timestamp.
 */
using Jalnotec.Common.Providers;
using Jalnotec.ContentLibrary.Widgets;
using Jalnotec.WebFramework.Content;

namespace Jalnotec.Invoice.Content
{
    public class InvoicesPageCreator : AbstractContentCreator<InvoicesPage>
    {
        protected override InvoicesPage Create()
        {
            var now = DateTimeProvider.Current.Now;

            // The invoice detail page uses this page type as its parent, so this page must exist
            // before the detail page is created.
            var page = InitializePageWithParentType<InvoicesPage>(typeof(ContentLibrary.Pages.MyAccountPage), "");

            page.Name = page.Title = "Invoice History";
            page.Url = "/MyAccount/Invoices";
            SaveItem(page, now);

            var breadcrumb = InitializeWidget<Breadcrumb>("Content", page, "");
            SaveItem(breadcrumb, now);

            var pageTitle = InitializeWidget<PageTitle>("Content", page, "");
            SaveItem(pageTitle, now);

            var contentWidget = InitializeWidget<InvoicesView>("Content", page, "");
            SaveItem(contentWidget, now);

            return page;
        }
    }
}
