/*
 * Creates the My Addresses page under My Account. Unlike the sign-in family of pages, it is left
 * in navigation and keeps the sign-in requirement. The page is saved first, then its Content zone
 * gets a breadcrumb, a title and the address view, in that order, all sharing one timestamp.
 */
using Jalnotec.Common.Providers;
using Jalnotec.ContentLibrary.Pages;
using Jalnotec.ContentLibrary.Widgets;
using Jalnotec.WebFramework.Content;

namespace Jalnotec.Account.Content
{
    public class MyAccountAddressPageCreator : AbstractContentCreator<MyAccountAddressPage>
    {
        protected override MyAccountAddressPage Create()
        {
            var date = DateTimeProvider.Current.Now;

            var page = InitializePageWithParentType<MyAccountAddressPage>(typeof(MyAccountPage));
            // The internal name "My Addresses" and the displayed title "Addresses" are set
            // separately here and differ.
            page.Name = "My Addresses";
            page.Title = "Addresses";
            page.Url = "/MyAccount/Addresses";
            SaveItem(page, date);

            var breadcrumbWidget = InitializeWidget<Breadcrumb>(ZoneName.Content, page);
            SaveItem(breadcrumbWidget, date);

            var titleWidget = InitializeWidget<PageTitle>(ZoneName.Content, page);
            SaveItem(titleWidget, date);

            var addressesWidget = InitializeWidget<MyAccountAddressView>(ZoneName.Content, page);
            SaveItem(addressesWidget, date);

            return page;
        }
    }
}
