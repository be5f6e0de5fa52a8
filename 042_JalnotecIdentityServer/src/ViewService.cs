/*
 * Extends IdentityServer's default views. The error page is replaced by a page fetched over HTTP
 * from the site root: an admin, Spire or default sign-in redirect that carries the error text,
 * plus any return URL, in its query string. The pending sign-in message is found through a cookie
 * name prefix and the OWIN environment. Its acr values supply the return URL. The login view only
 * gets a site name set before the default rendering.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Web;
using IdentityServer3.Core.Extensions;
using IdentityServer3.Core.Models;
using IdentityServer3.Core.Services.Default;
using IdentityServer3.Core.ViewModels;
using Jalnotec.Common.Dependencies;
using Jalnotec.Common.HttpUtilities;
using Jalnotec.Core.Interfaces.Localization;

namespace Jalnotec.IdentityServer
{
    public class ViewService : DefaultViewService
    {
        private readonly HttpClientProvider httpClientProvider;

        public ViewService(DefaultViewServiceOptions config, IViewLoader viewLoader, IDependencyLocator dependencyLocator) : this(config, viewLoader, dependencyLocator, dependencyLocator.GetInstance<HttpClientProvider>())
        {
        }

        // HttpClientProvider getInstance fails when resolving this dependency through the constructor injection. To workaround we are resolving in the constructor.
        public ViewService(DefaultViewServiceOptions config, IViewLoader viewLoader, IDependencyLocator dependencyLocator, HttpClientProvider httpClientProvider) : base(config, viewLoader)
        {
            this.TranslationLocalizer = dependencyLocator.GetInstance<ITranslationLocalizer>();
            this.httpClientProvider = httpClientProvider;
        }

        protected ITranslationLocalizer TranslationLocalizer { get; set; }

        public override async Task<Stream> Error(ErrorViewModel model)
        {
            var uri = new System.Uri(model.SiteUrl);
            // GetLeftPart(Authority) keeps scheme, host and port and drops path and query, so the
            // relative paths below are requested through a client obtained for the site root.
            var rootUri = new System.Uri(uri.GetLeftPart(System.UriPartial.Authority));
            var httpClient = this.httpClientProvider.GetHttpClient(rootUri);
            // Precedence is the query string's error value, then the message stored in the
            // request's Items, then the model's own message.
            var error = HttpContext.Current.Request.QueryString["error"] ?? HttpContext.Current.Items["externalAuthenticateErrorMessage"]?.ToString() ?? model.ErrorMessage;

            // Only the exact "access_denied" code is swapped for a translated label.
            if(error == "access_denied")
            {
                error = this.TranslationLocalizer.TranslateLabel("Access Denied: Consent was not granted.");
            }
            var signInMessage = this.GetSignInMessage();
            var encodedError = System.Web.HttpUtility.UrlEncode(error);
            // The client id check wins over the CMS type. With no WebsiteDto the comparison sees
            // null and falls to the default page.
            var url = signInMessage?.ClientId == "braretia_admin_ext"
                ? "/RedirectTo/AdminSignInPage?externalError=" + encodedError
                : Core.Context.SiteContext.Current.WebsiteDto?.CmsType == Data.Entities.CmsType.Spire.ToString()
                    ? "/RedirectTo/SpireSignInPage?externalError=" + encodedError
                    : "/RedirectTo/JsRedirect/SignInPage?externalError=" + encodedError;
            var returnUrl = this.GetReturnUrl(signInMessage);
            if (!string.IsNullOrWhiteSpace(returnUrl))
            {
                // Appended with "&" because every branch above already opened the query with
                // externalError.
                url = $"{url}&returnUrl={System.Web.HttpUtility.UrlEncode(returnUrl)}";
            }

            return await httpClient.GetStreamAsync(url);
        }

        private SignInMessage GetSignInMessage()
        {
            // Takes the last cookie named "SignInMessage.<id>" and strips the prefix, so
            // "SignInMessage.abc" gives "abc". With no such cookie there is no message.
            var cookieKey = HttpContext.Current.Request.Cookies.AllKeys.LastOrDefault(c => c.StartsWith("SignInMessage."))?.Replace("SignInMessage.", string.Empty);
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

            // Matches the first acr value starting with "returnurl:" in any letter case and
            // returns its second colon-separated segment. No match gives null.
            return signInMessage.AcrValues.FirstOrDefault(a => a.StartsWithIgnoreCase("returnurl:"))?.Split(':')[1];
        }

        public override Task<Stream> Login(LoginViewModel model, SignInMessage message)
        {
            // Falls back to "Jalnotec Commerce" when there is no website or its name is null.
            model.SiteName = Core.Context.SiteContext.Current.WebsiteDto?.Name ?? "Jalnotec Commerce";
            return base.Login(model, message);
        }
    }
}
