/*
 * Creates the My Saved Payments page under My Account, with the same name and title. The page is
 * saved before its Content-zone widgets, which are a breadcrumb, a title and the saved-payments
 * view, in that order. All items share one timestamp.
 */
using Jalnotec.Common.Providers;
using Jalnotec.ContentLibrary.Pages;
using Jalnotec.ContentLibrary.Widgets;
using Jalnotec.WebFramework.Content;

namespace Jalnotec.Account.Content
{
    public class MySavedPaymentsPageCreator : AbstractContentCreator<MySavedPaymentsPage>
    {
        protected override MySavedPaymentsPage Create()
        {
            var date = DateTimeProvider.Current.Now;

            var page = InitializePageWithParentType<MySavedPaymentsPage>(typeof(MyAccountPage));
            page.Name = page.Title = "My Saved Payments";
            page.Url = "/MyAccount/SavedPayments";
            // The page is placed in navigation explicitly rather than relying on a default.
            page.ExcludeFromNavigation = false;
            SaveItem(page, date);

            var breadcrumbWidget = InitializeWidget<Breadcrumb>(ZoneName.Content, page);
            SaveItem(breadcrumbWidget, date);

            var titleWidget = InitializeWidget<PageTitle>(ZoneName.Content, page);
            SaveItem(titleWidget, date);

            var addressesWidget = InitializeWidget<MySavedPaymentsView>(ZoneName.Content, page);
            SaveItem(addressesWidget, date);

            return page;
        }
    }
}
