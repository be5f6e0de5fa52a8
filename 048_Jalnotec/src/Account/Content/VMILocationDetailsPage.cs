/*
 * Page type for VMI location details whose only override sets the default CSS class to
 * ma-vmi-location-details. It derives directly from AuthenticatedContentPage, not VmiPage, and has
 * its own authorization and enabled filters.
 */
namespace Jalnotec.Account.Content
{
    using Jalnotec.ContentLibrary.Pages;
    using Jalnotec.WebFramework.Content;
    using Jalnotec.WebFramework.Content.Interfaces;

    public class VMILocationDetailsPage : AuthenticatedContentPage, IVmiContent, ICreatableContent
    {
        protected override string DefaultCssClass
        {
            get
            {
                return "ma-vmi-location-details";
            }
        }
    }
}
