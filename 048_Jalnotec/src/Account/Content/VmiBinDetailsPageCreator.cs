/*
 * Creates the VMI bin details page as a child of the VmiBinsPage. It is hidden from navigation and
 * from site search. The page is saved first, then a breadcrumb and the bin details view are added
 * to its Content zone in that order, all with one timestamp.
 */
using Jalnotec.Common.Providers;
using Jalnotec.ContentLibrary.Pages;
using Jalnotec.ContentLibrary.Widgets;
using Jalnotec.WebFramework.Content;

namespace Jalnotec.Account.Content
{
    public class VmiBinDetailsPageCreator : AbstractContentCreator<VmiBinDetailsPage>
    {
        protected override VmiBinDetailsPage Create()
        {
            var date = DateTimeProvider.Current.Now;

            var page = InitializePageWithParentType<VmiBinDetailsPage>(typeof(VmiBinsPage));
            // Unlike the other creators here, this one sets no Title, only a Name.
            page.Name = "VMI Product Details";
            page.Url = "/MyAccount/VmiLocations/VmiProducts/VmiProductDetails";
            page.ExcludeFromNavigation = true;
            page.DisallowFromSiteSearch = true;
            SaveItem(page, date);

            var breadcrumbWidget = InitializeWidget<Breadcrumb>(ZoneName.Content, page);
            SaveItem(breadcrumbWidget, date);

            var widget = InitializeWidget<VmiBinDetailsView>(ZoneName.Content, page);
            SaveItem(widget, date);

            return page;
        }
    }
}
