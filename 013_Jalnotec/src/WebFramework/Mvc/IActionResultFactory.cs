/*
 * Produces MVC ActionResults for common responses: unauthorized, forbidden and not found, plus
 * redirects to sign-in, home, my account, a change-customer page and expired-link pages.
 */
using System.Web.Mvc;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.WebFramework.Content;

namespace Jalnotec.WebFramework.Mvc
{
    public interface IActionResultFactory : IDependency
    {
        ActionResult HttpUnauthorized();

        ActionResult Forbidden();

        /// <summary>
        /// T must be an AbstractPage, so the redirect target is chosen by page type rather than by
        /// URL.
        /// </summary>
        ActionResult RedirectTo<T>()
            where T : AbstractPage;

        ActionResult RedirectToSignIn(string returnUrl);

        ActionResult RedirectToChangeCustomerPage(string returnUrl);

        ActionResult NotFound();

        ActionResult RedirectToHomePage();

        ActionResult RedirectToMyAccountPage();

        ActionResult RedirectToExpiredResetPasswordLinkPage();

        ActionResult RedirectToExpiredAccountActivationLinkPage();
    }
}
