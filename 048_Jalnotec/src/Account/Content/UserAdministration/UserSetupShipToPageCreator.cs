/*
 * Builds the Assign / Edit Ship To page under the user list page, hidden from navigation, and adds
 * breadcrumb, title and ship-to view widgets to its Content zone. All four items are saved with
 * the same timestamp. Unlike the other user administration creators, this one copies no old
 * content.
 */
namespace Jalnotec.Account.Content.UserAdministration
{
    using Jalnotec.Common.Providers;
    using Jalnotec.ContentLibrary.Pages;
    using Jalnotec.ContentLibrary.Widgets;
    using Jalnotec.WebFramework.Content;

    public class UserSetupShipToPageCreator : AbstractContentCreator<UserSetupShipToPage>
    {
        protected override UserSetupShipToPage Create()
        {
            var createdOn = DateTimeProvider.Current.Now;

            var userSetupShipToPage = this.InitializePageWithParentType<UserSetupShipToPage>(typeof(UserListPage));
            userSetupShipToPage.Name = userSetupShipToPage.Title = "Assign / Edit Ship To";
            userSetupShipToPage.Url = "/MyAccount/UserSetupShipTo";
            userSetupShipToPage.ExcludeFromNavigation = true;
            this.SaveItem(userSetupShipToPage, createdOn);

            var breadcrumb = this.InitializeWidget<Breadcrumb>("Content", userSetupShipToPage);
            this.SaveItem(breadcrumb, createdOn);

            var title = this.InitializeWidget<PageTitle>("Content", userSetupShipToPage);
            this.SaveItem(title, createdOn);

            // The view widget has no fields of its own, so nothing is filled in after it is saved.
            var userSetupShipToView = this.InitializeWidget<UserSetupShipToView>("Content", userSetupShipToPage);
            this.SaveItem(userSetupShipToView, createdOn);

            return userSetupShipToPage;
        }
    }
}
