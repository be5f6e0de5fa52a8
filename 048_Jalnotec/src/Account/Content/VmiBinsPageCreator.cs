/*
 * Creates the bins page under the page of type VMILocationsPage, named VMI Products at
 * /MyAccount/VmiLocations/VmiProducts. It saves the page, then adds and saves a breadcrumb, a page
 * title and a VmiBinsView widget.
 */
namespace Jalnotec.Account.Content
{
    using Jalnotec.Common.Providers;
    using Jalnotec.ContentLibrary.Widgets;
    using Jalnotec.WebFramework.Content;

    public class VmiBinsPageCreator : AbstractContentCreator<VmiBinsPage>
    {
        protected override VmiBinsPage Create()
        {
            // The same timestamp is used for the page and each widget save.
            var now = DateTimeProvider.Current.Now;
            var page = this.InitializePageWithParentType<VmiBinsPage>(typeof(VMILocationsPage), string.Empty);
            page.Name = "VMI Products";
            page.Title = "Products";
            page.Url = "/MyAccount/VmiLocations/VmiProducts";
            page.ExcludeFromNavigation = true;
            // The page is saved before its widgets are initialized against it.
            this.SaveItem(page, now);

            var breadcrumb = this.InitializeWidget<Breadcrumb>(MasterContentRegions.Content, page, string.Empty);
            this.SaveItem(breadcrumb, now);

            var pageTitle = this.InitializeWidget<PageTitle>(MasterContentRegions.Content, page, string.Empty);
            this.SaveItem(pageTitle, now);

            var addressBook = this.InitializeWidget<VmiBinsView>(MasterContentRegions.Content, page, string.Empty);
            this.SaveItem(addressBook, now);

            return page;
        }
    }
}
