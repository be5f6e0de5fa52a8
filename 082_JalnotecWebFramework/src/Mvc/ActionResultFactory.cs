/*
 * Builds the MVC action results that controllers return for error status codes and for redirects.
 * Every redirect is a route redirect to the Index action of the RedirectTo controller. The target
 * page is named only by a pageType string route value, plus a returnUrl for the sign-in and
 * change-customer pages. The class keeps no state, so any instance returns equivalent results.
 */
using System.Web.Mvc;
using System.Web.Routing;

using Jalnotec.WebFramework.Content;
using AbstractPage = Jalnotec.WebFramework.Content.AbstractPage;

namespace Jalnotec.WebFramework.Mvc
{
    using Jalnotec.Core.Interfaces.Dependency;

    public class ActionResultFactory : IActionResultFactory, IDependency
    {
        public ActionResult HttpUnauthorized()
        {
            return new HttpUnauthorizedResult();
        }

        public ActionResult Forbidden()
        {
            // A 403 has no dedicated result type here, so the generic status code result is used;
            // HttpUnauthorizedResult above produces a 401.
            return new HttpStatusCodeResult(403);
        }

        public ActionResult RedirectToSignIn(string returnUrl)
        {
            // A return URL of the site root is treated the same as having none, so it is passed on
            // as null instead of "/".
            if (returnUrl == "/")
            {
                returnUrl = null;
            }

            return new RedirectToRouteResult(
                new RouteValueDictionary(
                    new
                    {
                        controller = "RedirectTo",
                        action = "Index",
                        pageType = "SignInPage",
                        returnUrl,
                    }));
        }

        public ActionResult NotFound()
        {
            return new HttpNotFoundResult();
        }

        /// <summary>
        /// pageType is the simple CLR type name without its namespace. For example,
        /// RedirectTo&lt;HomePage&gt;() on a page class named HomePage yields the same route values
        /// as RedirectToHomePage().
        /// </summary>
        public ActionResult RedirectTo<T>()
            where T : AbstractPage
        {
            return new RedirectToRouteResult(
                new RouteValueDictionary(
                    new
                    {
                        controller = "RedirectTo",
                        action = "Index",
                        pageType = typeof(T).Name,
                    }));
        }

        public ActionResult RedirectToHomePage()
        {
            return new RedirectToRouteResult(
                new RouteValueDictionary(
                    new
                    {
                        controller = "RedirectTo",
                        action = "Index",
                        pageType = "HomePage",
                    }));
        }

        public ActionResult RedirectToMyAccountPage()
        {
            return new RedirectToRouteResult(
                new RouteValueDictionary(
                    new
                    {
                        controller = "RedirectTo",
                        action = "Index",
                        pageType = "MyAccountPage",
                    }));
        }

        public ActionResult RedirectToChangeCustomerPage(string returnUrl)
        {
            // Same root-URL rule as RedirectToSignIn: "/" becomes null before it is put into the
            // route values.
            if (returnUrl == "/")
            {
                returnUrl = null;
            }

            return new RedirectToRouteResult(
                new RouteValueDictionary(
                    new
                    {
                        controller = "RedirectTo",
                        action = "Index",
                        pageType = "ChangeCustomerPage",
                        returnUrl,
                    }));
        }

        public ActionResult RedirectToExpiredResetPasswordLinkPage()
        {
            return new RedirectToRouteResult(
                new RouteValueDictionary(
                    new
                    {
                        controller = "RedirectTo",
                        action = "Index",
                        pageType = "ExpiredResetPasswordLinkPage",
                    }));
        }

        public ActionResult RedirectToExpiredAccountActivationLinkPage()
        {
            return new RedirectToRouteResult(
                new RouteValueDictionary(
                    new
                    {
                        controller = "RedirectTo",
                        action = "Index",
                        pageType = "ExpiredAccountActivationLinkPage",
                    }));
        }
    }
}
