/*
 * Builds the invoice detail page under the invoice history page and saves it. It then adds
 * breadcrumb, page title and detail-view widgets to the page's Content area, saving each one.
 */
using Jalnotec.Common.Providers;
using Jalnotec.ContentLibrary.Widgets;
using Jalnotec.WebFramework.Content;

namespace Jalnotec.Invoice.Content
{
    public class InvoiceDetailPageCreator : AbstractContentCreator<InvoiceDetailPage>
    {
        protected override InvoiceDetailPage Create()
        {
            // One timestamp is taken up front so the page and all its widgets are saved with the
            // same time.
            var now = DateTimeProvider.Current.Now;

            var page = InitializePageWithParentType<InvoiceDetailPage>(typeof(InvoicesPage), "");

            page.Name = page.Title = "Invoice Details";
            page.Url = "MyAccount/Invoices/Details";
            // Kept out of navigation and site search, so users reach the page through links or its
            // URL.
            page.ExcludeFromNavigation = true;
            page.DisallowFromSiteSearch = true;

            // The page is saved before any widget is initialized with it as parent.
            SaveItem(page, now);

            var breadcrumb = InitializeWidget<Breadcrumb>("Content", page, "");
            SaveItem(breadcrumb, now);

            var pageTitle = InitializeWidget<PageTitle>("Content", page, "");
            SaveItem(pageTitle, now);

            var contentWidget = InitializeWidget<InvoiceDetailView>("Content", page, "");
            SaveItem(contentWidget, now);

            return page;
        }
    }
}
