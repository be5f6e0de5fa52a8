/*
 * Builds the User Setup page as a child of the user list page, hidden from navigation, with
 * breadcrumb, title and setup view widgets saved under one timestamp. Any old page content is
 * copied into the page's Content zone after the title is saved and before the setup view is
 * created. Old help texts then fill the view's approver and role fields.
 */
namespace Jalnotec.Account.Content.UserAdministration
{
    using Jalnotec.Common.Providers;
    using Jalnotec.ContentLibrary.Pages;
    using Jalnotec.ContentLibrary.Widgets;
    using Jalnotec.WebFramework.Content;

    public class UserSetupPageCreator : AbstractContentCreator<UserSetupPage>
    {
        protected override UserSetupPage Create()
        {
            var createdOn = DateTimeProvider.Current.Now;
            var userSetupPage = this.InitializePageWithParentType<UserSetupPage>(typeof(UserListPage));
            userSetupPage.Name = userSetupPage.Title = "User Setup";
            userSetupPage.Url = "/MyAccount/UserSetup";
            userSetupPage.ExcludeFromNavigation = true;
            this.SaveItem(userSetupPage, createdOn);

            var breadcrumb = this.InitializeWidget<Breadcrumb>("Content", userSetupPage);
            this.SaveItem(breadcrumb, createdOn);

            var title = this.InitializeWidget<PageTitle>("Content", userSetupPage);
            this.SaveItem(title, createdOn);

            this.CreateWidgetFromOldContentIfItExists("UserSetup1_PageContents", "Content", userSetupPage, createdOn);

            var userSetupView = this.InitializeWidget<UserSetupView>("Content", userSetupPage);
            this.SaveItem(userSetupView, createdOn);
            // Both copies target the saved view, so they must follow SaveItem on it. If the old
            // content is missing, the fields keep their built-in defaults.
            this.CreateContentItemFieldFromOldContentIfItExists("UserSetup1_AssignApprovalHelp", userSetupView, createdOn, "AssignApproverHelpMessage");
            this.CreateContentItemFieldFromOldContentIfItExists("UserSetup1_AssignUserRoleHelp", userSetupView, createdOn, "RoleInformation");

            return userSetupPage;
        }
    }
}
