/*
 * Replaces IdentityServer's default error page by fetching the matching sign-in page from the
 * requesting site itself. It passes along the error text and any return URL, then streams that
 * response back. The login view only gets the site's name before the default rendering runs. The
 * sign-in message is located through a cookie named "SignInMessage." followed by its id.
 */
using System;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using System.Web;
using IdentityServer3.Core.Extensions;
using IdentityServer3.Core.Models;
using IdentityServer3.Core.Services.Default;
using IdentityServer3.Core.ViewModels;
using Jalnotec.Common.Dependencies;
using Jalnotec.Common.HttpUtilities;
using Jalnotec.Core.Context;
using Jalnotec.Core.Interfaces.Localization;
using Jalnotec.Data.Entities;

namespace Jalnotec.IdentityServer
{
    public class ViewService : DefaultViewService
    {
        private HttpClientProvider httpClientProvider;

        public ViewService(DefaultViewServiceOptions config, IViewLoader viewLoader, IDependencyLocator dependencyLocator, HttpClientProvider httpClientProvider)
            : base(config, viewLoader)
        {
            this.httpClientProvider = httpClientProvider;
            TranslationLocalizer = dependencyLocator.GetInstance<ITranslationLocalizer>();
        }

        /// <summary>
        /// This overload resolves the HTTP client provider from the locator.
        /// </summary>
        public ViewService(DefaultViewServiceOptions config, IViewLoader viewLoader, IDependencyLocator dependencyLocator) : this(config, viewLoader, dependencyLocator, dependencyLocator.GetInstance<HttpClientProvider>())
        {
        }

        protected ITranslationLocalizer TranslationLocalizer { get; set; }

        public override async Task<Stream> Error(ErrorViewModel model)
        {
            var siteUrl = new Uri(model.SiteUrl);

            var slashSeperatedSite = new Uri(siteUrl.GetLeftPart(UriPartial.Authority));

            var client = this.httpClientProvider.GetHttpClient(slashSeperatedSite);

            // Precedence runs from the "error" query parameter, to the stored external
            // authentication message, to the model's own message.
            var error = HttpContext.Current.Request.QueryString["error"] ??
                        HttpContext.Current.Items["externalAuthenticateErrorMessage"]?.ToString() ??
                        model.ErrorMessage;

            // Only the exact code "access_denied" is swapped for translated text; other errors
            // pass through unchanged.
            if (error == "access_denied")
            {
                error = TranslationLocalizer.TranslateLabel("Access Denied: Consent was not granted.");
            }

            var signInMessage = GetSignInMessage();
            var encodedError = HttpUtility.UrlEncode(error);
            // Clients with id "braretia_admin_ext" go to the admin sign-in page. Otherwise a Spire site
            // gets its own page and every other site gets the script-redirect page.
            var redirectUrl = signInMessage?.ClientId == "braretia_admin_ext" ?
                "/RedirectTo/AdminSignInPage" + "?externalError=" + encodedError :
                SiteContext.Current.WebsiteDto?.CmsType == CmsType.Spire.ToString() ? "/RedirectTo/SpireSignInPage" + "?externalError=" + encodedError : "/RedirectTo/JsRedirect/SignInPage" + "?externalError=" + encodedError;

            var returnUrl = GetReturnUrl(signInMessage);
            // The "&" works because every redirect path already carries "?externalError=".
            if (!returnUrl.IsBlank())
            {
                redirectUrl += "&returnUrl=" + HttpUtility.UrlEncode(returnUrl);
            }

            return await client.GetStreamAsync(redirectUrl);
        }

        private SignInMessage GetSignInMessage()
        {
            // The last matching cookie wins, and stripping the prefix leaves the message id. With
            // no such cookie, the method returns null, which later selects the non-admin pages and
            // skips the return URL.
            var cookieKey = HttpContext.Current.Request.Cookies.AllKeys
                .LastOrDefault(c => c.StartsWith("SignInMessage."))
                ?.Replace("SignInMessage.", string.Empty);

            if (cookieKey == null)
            {
                return null;
            }

            return HttpContext.Current.Request.GetOwinContext().Environment.GetSignInMessage(cookieKey);
        }

        private string GetReturnUrl(SignInMessage signInMessage)
        {
            if (signInMessage == null)
            {
                return null;
            }

            // The lookup finds the first acr value starting with "returnurl:" in any case and
            // keeps the text after the first colon. For example, "returnurl:/cart" gives "/cart".
            // Only the text up to a second colon is kept.
            return signInMessage.AcrValues.FirstOrDefault(a => a.StartsWithIgnoreCase("returnurl:"))?.Split(':')[1];
        }

        public override Task<Stream> Login(LoginViewModel model, SignInMessage message)
        {
            // With no website DTO in the site context, the name falls back to "Jalnotec Commerce".
            model.SiteName = SiteContext.Current.WebsiteDto?.Name ?? "Jalnotec Commerce";
            return base.Login(model, message);
        }
    }
}
