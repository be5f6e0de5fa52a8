/*
 * Dependency contract producing MVC ActionResults for unauthorized, forbidden and not-found
 * responses and for redirects to the sign-in, change-customer, home, my-account and expired-link
 * pages. Only the sign-in and change-customer redirects take a return URL.
 */
using System.Web.Mvc;
using Jalnotec.Core.Interfaces.Dependency;

namespace Jalnotec.WebFramework.Mvc
{
    public interface IActionResultFactory : IDependency
    {
        ActionResult HttpUnauthorized();

        ActionResult Forbidden();

        ActionResult RedirectToSignIn(string returnUrl);

        ActionResult RedirectToChangeCustomerPage(string returnUrl);

        ActionResult NotFound();

        ActionResult RedirectToHomePage();

        ActionResult RedirectToMyAccountPage();

        ActionResult RedirectToExpiredResetPasswordLinkPage();

        ActionResult RedirectToExpiredAccountActivationLinkPage();
    }
}
