/*
 * Page type for the VMI locations list with the default CSS class ma-vmi-locations. Like the
 * details page, it derives from AuthenticatedContentPage rather than VmiPage.
 */
namespace Jalnotec.Account.Content
{
    using Jalnotec.ContentLibrary.Pages;
    using Jalnotec.WebFramework.Content;
    using Jalnotec.WebFramework.Content.Interfaces;

    public class VMILocationsPage : AuthenticatedContentPage, IVmiContent, ICreatableContent
    {
        protected override string DefaultCssClass
        {
            get
            {
                return "ma-vmi-locations";
            }
        }
    }
}
