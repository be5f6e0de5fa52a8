/*
 * Builds the User Administration page under My Account and fills its Content zone with a
 * breadcrumb, a page title and a user list widget. All items are saved with one shared timestamp.
 * The list view is saved before any old content is copied, because both copy steps take that saved
 * view as their target.
 */
namespace Jalnotec.Account.Content.UserAdministration
{
    using Jalnotec.Common.Providers;
    using Jalnotec.ContentLibrary.Pages;
    using Jalnotec.ContentLibrary.Widgets;
    using Jalnotec.WebFramework.Content;

    public class UserListPageCreator : AbstractContentCreator<UserListPage>
    {
        protected override UserListPage Create()
        {
            var createdOn = DateTimeProvider.Current.Now;

            var userListPage = this.InitializePageWithParentType<UserListPage>(typeof(MyAccountPage));
            userListPage.Name = userListPage.Title = "User Administration";
            userListPage.Url = "/MyAccount/UserAdministration";
            this.SaveItem(userListPage, createdOn);

            var breadcrumb = this.InitializeWidget<Breadcrumb>("Content", userListPage);
            this.SaveItem(breadcrumb, createdOn);

            var title = this.InitializeWidget<PageTitle>("Content", userListPage);
            this.SaveItem(title, createdOn);

            var userListView = this.InitializeWidget<UserListView>("Content", userListPage);
            this.SaveItem(userListView, createdOn);

            // Old page text goes into the list view's TopContent zone and the old no-users text
            // into its NoUsersFoundMessage field, but only if that old content exists.
            this.CreateWidgetFromOldContentIfItExists("UserAdministration1_PageContents", "TopContent", userListView, createdOn);
            this.CreateContentItemFieldFromOldContentIfItExists("UserAdministration_NoUsersFound", userListView, createdOn, "NoUsersFoundMessage");

            return userListPage;
        }
    }
}
