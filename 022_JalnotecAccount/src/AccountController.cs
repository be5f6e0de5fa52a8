/*
 * Exposes the browser-facing sign-in endpoints: a JSON flag saying whether the current request is
 * authenticated, a POST that gives the signed-in user an access token, and a page shown after
 * impersonation that renders a shared view with a redirect path. That path is the site root,
 * extended with the default microsite identifier when the current website is a child site with
 * microsite identifiers.
 */
using System.Web.Mvc;
using Jalnotec.Core.Interfaces.Plugins.Security;
using Jalnotec.Core.Security;
using Jalnotec.Core.Context;
using IAccessTokenProvider = Jalnotec.Core.Security.IAccessTokenProvider;

namespace Jalnotec.Account
{
    #region AccountController
    public class AccountController : Controller
    {
        #region "Constructors"
        public AccountController(
            IAuthenticationService authenticationService,
            IAccessTokenProvider accessTokenProvider)
        {
            this.AccessTokenProvider = accessTokenProvider;
            this.AuthenticationService = authenticationService;
        }

        #endregion "Constructors"

        #region "Public Actions"
        /// <summary>
        /// HEAD is accepted beside GET, and the zero-duration, no-store cache settings stop any
        /// cache from replaying an old answer after sign-in or sign-out. AllowGet is required
        /// because MVC rejects a JSON response to GET without it.
        /// </summary>
        [AcceptVerbs(HttpVerbs.Head | HttpVerbs.Get)]
        [OutputCache(Duration = 0, VaryByParam = "None", NoStore = true)]
        public JsonResult IsAuthenticated() =>
            this.Json(
                new { isLoggedIn = this.AuthenticationService.IsAuthenticated() },
                JsonRequestBehavior.AllowGet);

        [HttpPost]
        [Authorize]
        public JsonResult AccessToken() => this.Json(new { accessToken = AccessTokenProvider.GetAccessToken(User) });

        [HttpGet]
        [Authorize]
        public ActionResult AfterImpersonate()
        {
            ViewBag.RedirectUrl = GetWebsiteRootUrl();
            return View("~/SystemResources/Views/Shared/SetAccessToken.cshtml");
        }
        #endregion "Public Actions"

        #region "Methods"
        private string GetWebsiteRootUrl()
        { 
            var website = SiteContext.Current.WebsiteDto;
            var result = "/";
            // Both tests must pass, so a child site whose identifiers are blank still gets "/".
            // Otherwise the default identifier is appended, e.g. "b2b" yields "/b2b".
            if (website.ParentWebsiteId != null && !website.MicroSiteIdentifiers.IsBlank())
            {
                var websiteUtilities = Common.Dependencies.DependencyLocator.Current.GetInstance<Core.Plugins.EntityUtilities.IWebsiteUtilities>();
                result += websiteUtilities.GetDefaultMicroSiteIdentifier(website);
            }

            return result;
        }
        #endregion "Methods"

        #region "Properties"

        protected readonly IAccessTokenProvider AccessTokenProvider;

        protected readonly IAuthenticationService AuthenticationService;
        #endregion "Properties"
    }

    #endregion AccountController
}
