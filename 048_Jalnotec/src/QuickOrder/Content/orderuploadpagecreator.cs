/*
 * Creates the order upload page under the home page at /OrderUpload, hidden from navigation, with
 * a page title widget and the order upload widget in its Content area.
 */
using Jalnotec.Common.Providers;
using Jalnotec.ContentLibrary.Attributes;
using Jalnotec.ContentLibrary.CreatorOperations;
using Jalnotec.ContentLibrary.Pages;
using Jalnotec.ContentLibrary.Widgets;
using Jalnotec.WebFramework.Content;
using Jalnotec.WebFramework.Content.Attributes;

namespace Jalnotec.QuickOrder.Content
{
    public class OrderUploadPageCreator : AbstractContentCreator<OrderUploadPage>
    {
        protected override OrderUploadPage Create()
        {
            // One timestamp is captured here and used for the page and for both widgets it saves.
            var time = DateTimeProvider.Current.Now;

            // Initialize page.
            var page = this.InitializePageWithParentType<OrderUploadPage>(typeof(HomePage));
            page.Name = page.Title = "Order Upload";
            page.Url = "/OrderUpload";
            page.ExcludeFromNavigation = true;
            this.SaveItem(page, time);

            this.SaveItem(this.InitializeWidget<PageTitle>("Content", page), time); // PageTitle

            // OrderUploadView accepts only an OrderUploadPage as its parent, so it has to be
            // created on this page.
            var orderUp = this.InitializeWidget<OrderUploadView>("Content", page);
            this.SaveItem(orderUp, time);

            return page;
        }
    }
}
