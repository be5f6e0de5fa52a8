/*
 * Page type for VMI users with the default CSS class ma-vmi-users. It derives from
 * AuthenticatedContentPage, not VmiPage.
 */
namespace Jalnotec.Account.Content.VmiUsers
{
    using Jalnotec.ContentLibrary.Pages;
    using Jalnotec.WebFramework.Content;
    using Jalnotec.WebFramework.Content.Interfaces;

    public class VmiUsersPage : AuthenticatedContentPage, IVmiContent, ICreatableContent
    {
        protected override string DefaultCssClass
        {
            get
            {
                return "ma-vmi-users";
            }
        }
    }
}
