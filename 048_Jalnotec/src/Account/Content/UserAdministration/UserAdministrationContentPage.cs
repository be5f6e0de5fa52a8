/*
 * Abstract base page type for user administration pages that adds nothing to
 * AuthenticatedContentPage.
 */
namespace Jalnotec.Account.Content.UserAdministration
{
    using Jalnotec.ContentLibrary.Pages;

    public abstract class UserAdministrationContentPage : AuthenticatedContentPage
    {
        protected UserAdministrationContentPage()
        {
        }
    }
}
