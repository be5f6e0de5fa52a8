/*
 * Creates the reporting page under the page of type VMILocationsPage at
 * /MyAccount/VmiLocations/VmiReporting and saves it. It then adds and saves a breadcrumb, a page
 * title and a VmiReportingView widget.
 */
namespace Jalnotec.Account.Content
{
    using Jalnotec.Common.Providers;
    using Jalnotec.ContentLibrary.Widgets;
    using Jalnotec.WebFramework.Content;

    public class VmiReportingPageCreator : AbstractContentCreator<VmiReportingPage>
    {
        protected override VmiReportingPage Create()
        {
            // A single timestamp is used for the page and every widget save.
            var now = DateTimeProvider.Current.Now;
            var page = this.InitializePageWithParentType<VmiReportingPage>(typeof(VMILocationsPage), string.Empty);
            page.Name = "VMI Reporting";
            page.Title = "Reporting";
            page.Url = "/MyAccount/VmiLocations/VmiReporting";
            page.ExcludeFromNavigation = true;
            // The page is saved before its widgets are initialized against it.
            this.SaveItem(page, now);

            var breadcrumb = this.InitializeWidget<Breadcrumb>(MasterContentRegions.Content, page, string.Empty);
            this.SaveItem(breadcrumb, now);

            var pageTitle = this.InitializeWidget<PageTitle>(MasterContentRegions.Content, page, string.Empty);
            this.SaveItem(pageTitle, now);

            var addressBook = this.InitializeWidget<VmiReportingView>(MasterContentRegions.Content, page, string.Empty);
            this.SaveItem(addressBook, now);

            return page;
        }
    }
}
