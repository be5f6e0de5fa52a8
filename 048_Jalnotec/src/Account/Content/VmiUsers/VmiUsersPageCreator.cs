/*
 * Creates the VMI users page under the page of type MyAccountPage at /MyAccount/VmiUsers and saves
 * it. It then adds and saves a breadcrumb, a page title and a VmiUsersView widget.
 */
namespace Jalnotec.Account.Content.VmiUsers
{
    using Jalnotec.Common.Providers;
    using Jalnotec.ContentLibrary.Pages;
    using Jalnotec.ContentLibrary.Widgets;
    using Jalnotec.WebFramework.Content;

    public class VmiUsersPageCreator : AbstractContentCreator<VmiUsersPage>
    {
        protected override VmiUsersPage Create()
        {
            // One timestamp is shared by the page and its three widget saves.
            var now = DateTimeProvider.Current.Now;
            var page = this.InitializePageWithParentType<VmiUsersPage>(typeof(MyAccountPage), string.Empty);
            page.Name = "VMI Users";
            page.Title = "Users";
            page.Url = "/MyAccount/VmiUsers";
            page.ExcludeFromNavigation = true;
            // The page is saved before any widget is initialized against it.
            this.SaveItem(page, now);

            var breadcrumb = this.InitializeWidget<Breadcrumb>(MasterContentRegions.Content, page, string.Empty);
            this.SaveItem(breadcrumb, now);

            var pageTitle = this.InitializeWidget<PageTitle>(MasterContentRegions.Content, page, string.Empty);
            this.SaveItem(pageTitle, now);

            var addressBook = this.InitializeWidget<VmiUsersView>(MasterContentRegions.Content, page, string.Empty);
            this.SaveItem(addressBook, now);

            return page;
        }
    }
}
