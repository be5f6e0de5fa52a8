/*
 * Builds the Requisitions page under the My Account page and saves, in order, the page, a
 * breadcrumb, a page title and a requisition view widget.
 */
using Jalnotec.Common.Providers;
using Jalnotec.ContentLibrary.Pages;
using Jalnotec.ContentLibrary.Widgets;
using Jalnotec.WebFramework.Content;

namespace Jalnotec.Requisition.Content
{
    public class RequisitionPageCreator : AbstractContentCreator<RequisitionPage>
    {
        protected override RequisitionPage Create()
        {
            // A single timestamp is shared by every item saved here.
            var now = DateTimeProvider.Current.Now;

            var page = InitializePageWithParentType<RequisitionPage>(typeof(MyAccountPage));
            page.Name = page.Title = "Requisitions";
            page.Url = "/MyAccount/Requisitions";
            // The page is saved before the widgets initialized against it.
            this.SaveItem(page, now);

            var breadcrumb = this.InitializeWidget<Breadcrumb>("Content", page);
            this.SaveItem(breadcrumb, now);

            this.SaveItem(this.InitializeWidget<PageTitle>("Content", page), now);

            var orderDetailWidget = this.InitializeWidget<RequisitionView>("Content", page);
            this.SaveItem(orderDetailWidget, now);

            return page;
        }
    }
}
