/*
 * Creates and saves the VMI location details page beneath the page of type VMILocationsPage. It
 * then adds a breadcrumb, a page title and a VMILocationDetailsView widget to the content region.
 * Each item is saved in turn.
 */
namespace Jalnotec.Account.Content
{
    using Jalnotec.Common.Providers;
    using Jalnotec.ContentLibrary.Widgets;
    using Jalnotec.WebFramework.Content;

    public class VMILocationDetailsPageCreator : AbstractContentCreator<VMILocationDetailsPage>
    {
        protected override VMILocationDetailsPage Create()
        {
            // One timestamp is taken once and passed to every SaveItem call, so the page and its
            // three widgets are all saved with the same time.
            var now = DateTimeProvider.Current.Now;
            // The parent is located by type; the URL below is set explicitly to sit under the
            // locations page's /MyAccount/VmiLocations path rather than being taken from the
            // parent.
            var page = this.InitializePageWithParentType<VMILocationDetailsPage>(typeof(VMILocationsPage), string.Empty);
            page.Name = "VMI Location Details";
            page.Title = "Location Details";
            page.Url = "/MyAccount/VmiLocations/Details";
            page.ExcludeFromNavigation = true;
            // The page is saved before any widget is initialized against it; each widget is then
            // created and saved one after another.
            this.SaveItem(page, now);

            var breadcrumb = this.InitializeWidget<Breadcrumb>(MasterContentRegions.Content, page, string.Empty);
            this.SaveItem(breadcrumb, now);

            var pageTitle = this.InitializeWidget<PageTitle>(MasterContentRegions.Content, page, string.Empty);
            this.SaveItem(pageTitle, now);

            var addressBook = this.InitializeWidget<VMILocationDetailsView>(MasterContentRegions.Content, page, string.Empty);
            this.SaveItem(addressBook, now);

            return page;
        }
    }
}
