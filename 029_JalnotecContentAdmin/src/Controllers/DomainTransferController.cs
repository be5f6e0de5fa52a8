/*
 * Checks the access token in a request, writes cookies, and renders a view from what it found. A
 * valid token gets an authentication cookie for the current admin user. The mobile-app flag cookie
 * is written on every call. The raw token, query string and hash go to the view along with the
 * validity result.
 */
namespace Jalnotec.ContentAdmin.Controllers
{
    using System;
    using System.Web.Mvc;

    using Jalnotec.Admin;
    using Jalnotec.ContentAdmin.Models.DomainTransfer;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Plugins.Content;
    using Jalnotec.Core.Security;
    using Jalnotec.WebFramework.Mvc;

    [IgnoresContextLanguageForThreadsCulture]
    [DependencyName("ContentAdmin:DomainTransfer")]
    public class DomainTransferController : BaseController
    {
        protected readonly IAccessTokenProvider AccessTokenProvider;

        protected readonly IContentModeProvider ContentModeProvider;

        protected readonly ICkFinderAuthenticationService CustomCkFinderAuthenticationService;

        public DomainTransferController(IAccessTokenProvider accessTokenProvider, IContentModeProvider contentModeProvider, ICkFinderAuthenticationService customCkFinderAuthenticationService)
        {
            this.AccessTokenProvider = accessTokenProvider;
            this.ContentModeProvider = contentModeProvider;
            this.CustomCkFinderAuthenticationService = customCkFinderAuthenticationService;
        }

        public ActionResult Index(string access_token, string editor, string queryString, string hash, bool isMobileApp = false)
        {
            var isAccessTokenValid = this.AccessTokenProvider.ValidateAccessToken(access_token);
            if (isAccessTokenValid)
            {
                // Runs only for a valid token. The null-conditional chain passes null as the user
                // name when there is no current context or profile.
                this.CustomCkFinderAuthenticationService.CreateAuthenticationCookie(AdminContext.Current?.UserProfile?.UserName);
            }

            // Written whatever the token result. bool.ToString gives "False", which is lowercased,
            // so the default stores "false".
            this.CookieManager.Add("cms_IsMobileApp", isMobileApp.ToString().ToLower());

            var viewModel = new DomainTransferViewModel
                {
                    AccessToken = access_token,
                    IsEditorEnabled = editor.EqualsIgnoreCase("on"),
                    IsAccessTokenValid = isAccessTokenValid,
                    QueryString = queryString,
                    Hash = hash
                };
            return this.View(viewModel);
        }
    }
}
