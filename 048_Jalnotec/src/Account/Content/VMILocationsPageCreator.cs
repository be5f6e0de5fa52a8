/*
 * Creates the VMI locations page under the page of type MyAccountPage and saves it. It then adds a
 * breadcrumb, a page title and a VMILocationsView widget. The details, bins and reporting creators
 * all look up this page type as their parent.
 */
namespace Jalnotec.Account.Content
{
    using Jalnotec.Common.Providers;
    using Jalnotec.ContentLibrary.Pages;
    using Jalnotec.ContentLibrary.Widgets;
    using Jalnotec.WebFramework.Content;

    public class VMILocationsPageCreator : AbstractContentCreator<VMILocationsPage>
    {
        protected override VMILocationsPage Create()
        {
            // A single timestamp is shared by the page and all three widget saves.
            var now = DateTimeProvider.Current.Now;
            // Parented to MyAccountPage; the URL below matches the /MyAccount prefix that its
            // child pages extend.
            var page = this.InitializePageWithParentType<VMILocationsPage>(typeof(MyAccountPage), string.Empty);
            page.Name = "VMI Locations";
            page.Title = "Locations";
            page.Url = "/MyAccount/VmiLocations";
            page.ExcludeFromNavigation = true;
            // The page is saved first, then each widget is initialized against it and saved.
            this.SaveItem(page, now);

            var breadcrumb = this.InitializeWidget<Breadcrumb>(MasterContentRegions.Content, page, string.Empty);
            this.SaveItem(breadcrumb, now);

            var pageTitle = this.InitializeWidget<PageTitle>(MasterContentRegions.Content, page, string.Empty);
            this.SaveItem(pageTitle, now);

            var addressBook = this.InitializeWidget<VMILocationsView>(MasterContentRegions.Content, page, string.Empty);
            this.SaveItem(addressBook, now);

            return page;
        }
    }
}
