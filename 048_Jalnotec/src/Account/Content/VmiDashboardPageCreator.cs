/*
 * Creates the VMI dashboard page under the page of type MyAccountPage at /MyAccount/VmiDashboard
 * and saves it. It then adds a page title and four VMI widgets to the content region, saving each
 * one right after it is initialized. Unlike the other creators, it adds no breadcrumb.
 */
namespace Jalnotec.Account.Content
{
    using Jalnotec.Common.Providers;
    using Jalnotec.ContentLibrary.Pages;
    using Jalnotec.ContentLibrary.Widgets;
    using Jalnotec.WebFramework.Content;

    public class VmiDashboardPageCreator : AbstractContentCreator<VmiDashboardPage>
    {
        protected override VmiDashboardPage Create()
        {
            // One timestamp is shared by the page and all five widget saves.
            var now = DateTimeProvider.Current.Now;
            var page = this.InitializePageWithParentType<VmiDashboardPage>(typeof(MyAccountPage), string.Empty);
            page.Name = "VMI Dashboard";
            page.Title = "Dashboard";
            page.Url = "/MyAccount/VmiDashboard";
            page.ExcludeFromNavigation = true;
            // The page is saved before any widget is initialized against it.
            this.SaveItem(page, now);

            var pageTitle = this.InitializeWidget<PageTitle>(MasterContentRegions.Content, page, string.Empty);
            this.SaveItem(pageTitle, now);

            // VmiBelowMinimum, VmiFastMoving, VmiSlowMoving and VmiRecentNotes are all placed in
            // the same Content region, initialized in this order and each saved right after
            // creation.
            var belowMinimum = this.InitializeWidget<VmiBelowMinimum>(MasterContentRegions.Content, page, string.Empty);
            this.SaveItem(belowMinimum, now);

            var fastMoving = this.InitializeWidget<VmiFastMoving>(MasterContentRegions.Content, page, string.Empty);
            this.SaveItem(fastMoving, now);

            var slowMoving = this.InitializeWidget<VmiSlowMoving>(MasterContentRegions.Content, page, string.Empty);
            this.SaveItem(slowMoving, now);

            var recentNotes = this.InitializeWidget<VmiRecentNotes>(MasterContentRegions.Content, page, string.Empty);
            this.SaveItem(recentNotes, now);

            return page;
        }
    }
}
