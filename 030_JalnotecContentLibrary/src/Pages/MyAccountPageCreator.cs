/*
 * Creates the My Account page at /MyAccount under a HomePage parent. It then adds Breadcrumb,
 * PageTitle and MyAccountView widgets to the page's "Content" zone and a QuickOrder widget inside
 * the view's "DashboardWidgets" zone, saving each with one timestamp before returning the page.
 */
using Jalnotec.Common.Providers;
using Jalnotec.ContentLibrary.Widgets;
using Jalnotec.WebFramework.Content;

namespace Jalnotec.ContentLibrary.Pages
{
    public class MyAccountPageCreator : AbstractContentCreator<MyAccountPage>
    {
        protected override MyAccountPage Create()
        {
            var date = DateTimeProvider.Current.Now;

            // The parent is given by its type, HomePage, rather than as a page instance as the
            // other creators do.
            var myAccountPage = this.InitializePageWithParentType<MyAccountPage>(typeof(HomePage));
            myAccountPage.Name = myAccountPage.Title = "My Account";
            myAccountPage.Url = @"/MyAccount";

            this.SaveItem(myAccountPage, date);

            var breadcrumb = this.InitializeWidget<Breadcrumb>("Content", myAccountPage);

            this.SaveItem(breadcrumb, date);

            var pageTitle = this.InitializeWidget<PageTitle>("Content", myAccountPage);

            this.SaveItem(pageTitle, date);

            var myAccountView = this.InitializeWidget<MyAccountView>("Content", myAccountPage);

            this.SaveItem(myAccountView, date);

            var quickOrderPanel = this.InitializeWidget<Widgets.QuickOrder>("DashboardWidgets", myAccountView);

            this.SaveItem(quickOrderPanel, date);

            return myAccountPage;
        }
    }
}
