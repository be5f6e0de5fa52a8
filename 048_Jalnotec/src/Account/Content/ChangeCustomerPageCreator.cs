/*
 * Creates the Change Customer page under MyAccountPage, titled for choosing billing and shipping,
 * excluded from navigation and from the sign-in requirement. It then adds a page title, any old
 * sign-in content and the change customer view.
 */
using Jalnotec.Common.Providers;
using Jalnotec.ContentLibrary.Pages;
using Jalnotec.ContentLibrary.Widgets;
using Jalnotec.WebFramework.Content;

namespace Jalnotec.Account.Content
{
    public class ChangeCustomerPageCreator : AbstractContentCreator<ChangeCustomerPage>
    {
        protected override ChangeCustomerPage Create()
        {
            var now = DateTimeProvider.Current.Now;

            var page = InitializePageWithParentType<ChangeCustomerPage>(typeof(MyAccountPage));
            page.Name = "Change Customer";
            page.Title = "Select Billing & Shipping";
            page.Url = "/MyAccount/ChangeCustomer";
            page.ExcludeFromNavigation = true;
            page.ExcludeFromSignInRequired = true;
            SaveItem(page, now);

            var pageTitle = InitializeWidget<PageTitle>("Content", page);
            SaveItem(pageTitle, now);

            // This call receives now.DateTime, while every SaveItem call receives now itself, so
            // the old content gets the plain date-time part of the same timestamp.
            CreateWidgetFromOldContentIfItExists("SignIn2_PageContents", "Content", page, now.DateTime);

            var view = InitializeWidget<ChangeCustomerView>("Content", page);
            SaveItem(view, now);

            return page;
        }
    }
}
