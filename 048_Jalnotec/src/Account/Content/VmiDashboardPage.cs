/*
 * Dashboard page type with the default CSS class ma-vmi-dashboard. It derives directly from
 * AuthenticatedContentPage and is covered by its own dashboard filters.
 */
namespace Jalnotec.Account.Content
{
    using Jalnotec.ContentLibrary.Pages;
    using Jalnotec.WebFramework.Content;
    using Jalnotec.WebFramework.Content.Interfaces;

    public class VmiDashboardPage : AuthenticatedContentPage, IVmiContent, ICreatableContent
    {
        protected override string DefaultCssClass
        {
            get
            {
                return "ma-vmi-dashboard";
            }
        }
    }
}
