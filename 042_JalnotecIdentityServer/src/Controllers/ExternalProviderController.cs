/*
 * Handles the return leg of external sign-in for storefront and admin users, and builds the list
 * of links that start it. Get and GetForAdmin pick which providers to exclude. GetProvidersLinks
 * then turns each remaining OWIN authentication type or configured OpenID Connect option into an
 * authorize URL on the local identity endpoint, with a redirect_uri pointing back at
 * externalcallback or adminexternalcallback. Those callbacks read the temporary "idsrv" identity,
 * drop it, re-issue its claims as a local sign-in and redirect. The storefront path also opens a
 * session and picks a landing page, while the admin path requires role claims. GetReturnUrl and
 * GetErrorUrl keep every redirect on the current request's origin.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Net.Http;
using System.Security.Claims;
using System.Security.Principal;
using System.Threading.Tasks;
using System.Web;
using System.Web.Http;
using System.Web.Http.Description;

using Jalnotec.Account.Services;
using Jalnotec.Account.Services.Parameters;
using Jalnotec.Account.Services.Results;
using Jalnotec.Core.Context;
using Jalnotec.Core.Extensions;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Localization;
using Jalnotec.Core.Interfaces.Plugins.Caching;
using Jalnotec.Core.Interfaces.Plugins.Security;
using Jalnotec.Core.Plugins.Dependency;
using Jalnotec.Core.Security;
using Jalnotec.Core.Services;
using Jalnotec.Core.SystemSetting;
using Jalnotec.Core.SystemSetting.Groups.SiteCommerce;
using Jalnotec.Core.WebApi;
using Jalnotec.Customers.Services;
using Jalnotec.Data.Entities;
using Jalnotec.IdentityServer.Models;
using Jalnotec.IdentityServer.SystemSettings;
using Jalnotec.Spire.Services;
using Jalnotec.WebFramework.Routing;
using Microsoft.AspNet.Identity;
using Microsoft.Owin;
using Microsoft.Owin.Security.WsFederation;
using Microsoft.Owin.Security.OpenIdConnect;

namespace Jalnotec.IdentityServer.Controllers
{
    [RoutePrefix("identity")]
    [ApiExplorerSettings(IgnoreApi = true)]
    public class ExternalProviderController : ApiController
    {
		protected readonly IAuthenticationService AuthenticationService;
		protected readonly ICustomerService CustomerService;
		/// <summary>
		/// Setting User on this context makes the new principal visible to code that runs later in
		/// the same request, such as session creation and SiteContext.
		/// </summary>
		protected readonly HttpContextBase HttpContext;
		/// <summary>
		/// Holds the cached "SiteContext_Current" entry, which the callbacks remove after changing
		/// the user so the site context is rebuilt for that user.
		/// </summary>
		protected readonly IPerRequestCacheManager PerRequestCacheManager;
		protected readonly ISessionService SessionService;
		protected readonly ITranslationLocalizer TranslationLocalizer;
		protected readonly IUrlProvider UrlProvider;
		protected readonly ICkFinderAuthenticationService CkFinderAuthenticationService;
		private readonly IRetrievePageService retrievePageService;
		private readonly IUnitOfWorkFactory unitOfWorkFactory;

        public ExternalProviderController(
			ITranslationLocalizer translationLocalizer,
			ISessionService sessionService,
			ICustomerService customerService,
			HttpContextBase httpContext,
			IPerRequestCacheManager perRequestCacheManager,
			IAuthenticationService authenticationService,
			IUrlProvider urlProvider,
			ICkFinderAuthenticationService ckFinderAuthenticationService,
			IRetrievePageService retrievePageService,
			IUnitOfWorkFactory unitOfWorkFactory)
        {
			this.retrievePageService = retrievePageService;
			this.unitOfWorkFactory = unitOfWorkFactory;

			this.AuthenticationService = authenticationService;
			this.CustomerService = customerService;
			this.HttpContext = httpContext;
			this.PerRequestCacheManager = perRequestCacheManager;
			this.SessionService = sessionService;
			this.TranslationLocalizer = translationLocalizer;
			this.UrlProvider = urlProvider;
			this.CkFinderAuthenticationService = ckFinderAuthenticationService;
		}

		/// <summary>
		/// Storefront callback: copies the external claims into an "ApplicationCookie" identity,
		/// opens a session, then chooses one redirect target in a fixed order of precedence.
		/// </summary>
		[Route("externalcallback")]
        [HttpGet]
        public async Task<IHttpActionResult> CallbackAsync()
        {
			IOwinContext ctx = this.Request.GetOwinContext();

			// The "idsrv" identity is read once and signed out right away; only its claims carry
			// forward into the new identity built below.
			var authenticationResult = await ctx.Authentication.AuthenticateAsync("idsrv");

			ctx.Authentication.SignOut("idsrv");

			List<Claim> claims = authenticationResult.Identity.Claims.ToList();
			// SingleOrDefault throws when more than one claim has the type idp, ignoring case;
			// with none, the claims are used unchanged.
			Claim authenticationMethodSchemaClaim = claims.SingleOrDefault(o => o.Type.EqualsIgnoreCase("idp"));
			if (authenticationMethodSchemaClaim != null)
			{
				claims.Add(new Claim("http://schemas.microsoft.com/ws/2008/06/identity/claims/authenticationmethod", authenticationMethodSchemaClaim.Value));

				// A nameidentifier is added only when missing, by copying the sub value; First
				// throws if no sub claim exists either.
				if (!claims.Any(c => c.Type.Equals("http://schemas.xmlsoap.org/ws/2005/05/identity/claims/nameidentifier")))
				{
					claims.Add(new Claim("http://schemas.xmlsoap.org/ws/2005/05/identity/claims/nameidentifier", claims.First(c => c.Type.EqualsIgnoreCase("sub")).Value));
				}
			}

			var identity = new ClaimsIdentity(claims, "ApplicationCookie");
			ctx.Authentication.SignIn(identity);

			// Unlike the admin path, roles come from the authentication service by user name, not
			// from the external claims.
			var principal = new GenericPrincipal(identity, this.AuthenticationService.GetRolesForUser(identity.GetUserName()).Select(r => r.RoleName).ToArray());
			this.HttpContext.User = principal;
			// Dropping the cached site context here means SiteContext.Current, read below for the
			// CMS type, is rebuilt for the new principal.
			this.PerRequestCacheManager.Remove("SiteContext_Current");
			this.Request.Headers.Referrer = null;

			// IsExternalIdentity is set so the session is opened without a password; its result
			// decides every redirect that follows.
			var addSessionResult = this.SessionService.AddSession(new AddSessionParameter(identity.Name, null) { IsExternalIdentity = true });

			// The claim's value stays in the local variable after removal and is used for the
			// redirects below.
			Claim partialLoginReturnUrl = identity.FindFirst("partial_login_return_url");
			if (partialLoginReturnUrl != null)
			{
				identity.RemoveClaim(partialLoginReturnUrl);
			}

			// isConsoleCMS switches page lookup between GetSpireUrl, which looks a page up by type
			// name, and the typed UrlProvider pages.
			var isConsoleCMS = SiteContext.Current.WebsiteDto.CmsType == CmsType.Spire.ToString();

			if (addSessionResult.ResultCode != ResultCode.Success)
			{
				// On failure the principal and cached site context are cleared again, and the
				// first session message is passed as externalError on the sign-in page.
				this.HttpContext.User = null;
				this.PerRequestCacheManager.Remove("SiteContext_Current");
				return isConsoleCMS
					? this.Redirect(this.GetErrorUrl(this.GetSpireUrl("SignInPage"), addSessionResult.Messages.FirstOrDefault()?.Message))  
					: this.Redirect(this.GetErrorUrl(this.UrlProvider.GetUrl<Account.Content.SignInPage>(), addSessionResult.Messages.FirstOrDefault()?.Message));
			}

			// The change-customer redirect takes precedence over every later choice and forwards
			// the original return URL as a returnUrl parameter.
			if (addSessionResult.GetSessionResult.RedirectToChangeCustomerPageOnSignIn)
			{
				return isConsoleCMS
					? this.Redirect(this.GetReturnUrl(this.GetSpireUrl("ChangeCustomerPage"), partialLoginReturnUrl?.Value))
					: this.Redirect(this.GetReturnUrl(this.UrlProvider.GetUrl<Account.Content.ChangeCustomerPage>(), partialLoginReturnUrl?.Value));
			}

			// A return URL marked with forcereturnurl wins over the dashboard and landing pages;
			// for example "/cart?a=1&forcereturnurl" becomes "/cart?a=1".
			if (partialLoginReturnUrl != null && partialLoginReturnUrl.Value?.Contains("forcereturnurl") == true)
			{
				return this.Redirect(this.GetReturnUrl(partialLoginReturnUrl.Value.Replace("?forcereturnurl", string.Empty).Replace("&forcereturnurl", string.Empty)));
			}

			if (addSessionResult.UserProfile.DashboardIsHomepage)
			{
				return isConsoleCMS
					? this.Redirect(this.GetReturnUrl(this.GetSpireUrl("MyAccountPage")))
					: this.Redirect(this.GetReturnUrl(this.UrlProvider.GetUrl<ContentLibrary.Pages.MyAccountPage>()));
			}

			var customLandingPage = GetCustomLandingPage(addSessionResult);
			if (customLandingPage.IsNotBlank())
			{
				// The landing page is forced to start with exactly one slash, so "deals" and
				// "//deals" both become "/deals" under the site origin.
				return this.Redirect(this.GetReturnUrl("/" + customLandingPage.TrimStart('/')));
			}

			// With no return URL claim, GetReturnUrl gets null and returns the site origin.
			return this.Redirect(this.GetReturnUrl(partialLoginReturnUrl?.Value));
        }

		/// <summary>
		/// Admin callback: differs from CallbackAsync by signing in as "ExternalBearer", adding no
		/// nameidentifier fallback and taking roles only from the claims.
		/// </summary>
		[Route("adminexternalcallback")]
		[HttpGet]
		public async Task<IHttpActionResult> AdminCallbackAsync()
		{
			IOwinContext ctx = this.Request.GetOwinContext();

			var authenticationResult = await ctx.Authentication.AuthenticateAsync("idsrv");

			ctx.Authentication.SignOut("idsrv");

			List<Claim> claims = authenticationResult.Identity.Claims.ToList();
			Claim authenticationMethodSchemaClaim = claims.SingleOrDefault(o => o.Type.EqualsIgnoreCase("idp"));
			if (authenticationMethodSchemaClaim != null)
			{
				claims.Add(new Claim("http://schemas.microsoft.com/ws/2008/06/identity/claims/authenticationmethod", authenticationMethodSchemaClaim.Value));
			}

			var identity = new ClaimsIdentity(claims, "ExternalBearer");
			ctx.Authentication.SignIn(identity);

			var userName = identity.GetUserName();
			// User names ending in a fixed domain suffix, ignoring case, are added to a fixed
			// system role in the store; the roles array below is still built only from the claims.
			if(userName.EndsWithIgnoreCase("@dalnonix.com"))
			{
				this.AuthenticationService.AddUserToRole(userName, "BRARETIA_System");
			}

			// Scheme, host and port only, with no path; every admin redirect is built on it.
			var urlParts = this.Request.RequestUri.GetLeftPart(UriPartial.Authority);
			var roles = identity.Claims.Where(c => 
											c.Type == "role" || 
											c.Type == "http://schemas.microsoft.com/ws/2008/06/identity/claims/role").Select(r => r.Value).ToArray();
			// With neither a "role" nor a standard role claim, the user is sent to the no-access
			// page before any principal or cookie is set.
			if (roles.Length == 0)
			{
				ctx.Authentication.SignOut("idsrv");
				return this.Redirect(urlParts + "/admin/noaccess");
			}

			var principal = new GenericPrincipal(identity, roles);
			this.HttpContext.User = principal;
			this.PerRequestCacheManager.Remove("SiteContext_Current");
			this.Request.Headers.Referrer = null;

			Claim partialRedirectUrl = identity.FindFirst("partial_login_return_url");
			if (partialRedirectUrl != null)
			{
				identity.RemoveClaim(partialRedirectUrl);
			}

			// The admin prefix is stripped when present, so the cookie is created for the bare
			// user name.
			var name = AdminUserNameHelper.IsAdminUser(userName) ? AdminUserNameHelper.RemovePrefix(userName) : userName;
			this.CkFinderAuthenticationService.CreateAuthenticationCookie(name);

			var redirectPath = partialRedirectUrl?.Value ?? "/admin/";
			// TrimStart plus one joining slash gives a single slash whether the stored path starts
			// with "/" or not; the default gives the origin followed by "/admin/".
			return this.Redirect(urlParts + "/" + redirectPath.TrimStart('/'));
		}

        [Route("externalproviders")]
        [ResponseType(typeof(ExternalProviderLinkCollectionModel))]
        [PreventUpdateCookies]
        public IHttpActionResult Get(string returnUrl = null)
        {
			// The list holds providers to exclude: Windows and OpenIdConnect are hidden from the
			// storefront unless their settings enable them there.
			var list = new List<string>();
			if (!SettingsGroupProvider.Current.Get<WindowsSsoSettings>().UseOnStorefront)
			{
				list.Add("Windows");
			}

			if (!SettingsGroupProvider.Current.Get<OpenIdConnectSsoSettings>().UseOnStorefront)
			{
				list.Add("OpenIdConnect");
			}

			return Ok(this.GetProvidersLinks(list, "ext", "iscapi", "externalcallback", returnUrl));
        }

		[Route("adminexternalproviders")]
		[ResponseType(typeof(ExternalProviderLinkCollectionModel))]
		public IHttpActionResult GetForAdmin(string returnUrl = null)
		{
			// When enabled, a single fixed link replaces the whole provider list.
			if (TalroRiaHelper.Enabled)
			{
				return Ok(new ExternalProviderLinkCollectionModel
				{
					ExternalProviders =
					{
						new ExternalProviderLinkModel { Caption = "Dalnonix Id", Url = TalroRiaHelper.GetTalroRiaUrl(this.Request.ActualUrl().GetLeftPart(UriPartial.Authority), returnUrl) }
					}
				});
			}

			// Google and Facebook are always excluded from the admin list; Windows and
			// OpenIdConnect are excluded unless enabled for the console.
			var list = new List<string>
			{
				"Google",
				"Facebook"
			};

			if (!SettingsGroupProvider.Current.Get<WindowsSsoSettings>().UseOnConsole)
			{
				list.Add("Windows");
			}

			if (!SettingsGroupProvider.Current.Get<OpenIdConnectSsoSettings>().UseOnConsole)
			{
				list.Add("OpenIdConnect");
			}

			return Ok(this.GetProvidersLinks(list, "braretia_admin_ext", "braretia_admin_api", "adminexternalcallback", returnUrl));
		}

		/// <summary>
		/// notAllowedProviders excludes OWIN types by exact name but OpenID Connect options by
		/// prefix, so "OpenIdConnect" removes every option whose type starts with it.
		/// </summary>
		protected virtual ExternalProviderLinkCollectionModel GetProvidersLinks(List<string> notAllowedProviders, string clientId, string scope, string callbackRoute, string returnUrl)
		{
			IOwinContext context = this.Request.GetOwinContext();

			var siteUrl = this.Request.ActualUrl().Scheme + "://" + this.Request.ActualUrl().Authority;

			var uriBuilder = new UriBuilder(siteUrl + "/identity/connect/authorize");
			var model = new ExternalProviderLinkCollectionModel();

			// The return URL rides inside acr_values after a space; for example, Google with
			// "/cart" yields "idp:Google returnurl:/cart".
			var returnUrlValue = returnUrl.IsNotBlank() ? " returnurl:" + returnUrl : string.Empty;
			// Types starting with OpenIdConnect are skipped here because they are added from the
			// configured options further down.
			foreach (var provider in context.Authentication.GetAuthenticationTypes(d => d.Caption.IsNotBlank() && !notAllowedProviders.Contains(d.AuthenticationType) && d.AuthenticationType.StartsWithIgnoreCase("OpenIdConnect") == false))
			{
				if (provider.AuthenticationType.StartsWithIgnoreCase("Windows"))
				{
					if (callbackRoute.EqualsIgnoreCase("externalcallback"))
					{
						if (provider.AuthenticationType.EqualsIgnoreCase("WindowsConsole"))
						{
							continue;
						}

						var authenticationOptions = Startup.ConfigureIdentityServer.WsFederationAuthenticationOptions.Values.FirstOrDefault(o => o.Wreply.Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries)[1].EqualsIgnoreCase(this.Request.ActualUrl().Authority) && o.AuthenticationType.EqualsIgnoreCase(provider.AuthenticationType));
						if (authenticationOptions == null)
						{
							continue;
						}

						model.ExternalProviders.Add(new ExternalProviderLinkModel 
						{
							Caption = this.TranslationLocalizer.TranslateLabel(provider.Caption),
							Url = GetExternalProviderUrl(clientId, scope, authenticationOptions.Wreply, authenticationOptions.AuthenticationType + returnUrlValue, uriBuilder)
						});
						// A Windows storefront link uses the option's Wreply as redirect_uri, so
						// it must not fall through to the generic link below.
						continue;
					}
					else if (callbackRoute.EqualsIgnoreCase("adminexternalcallback") && provider.AuthenticationType.StartsWithIgnoreCase("WindowsStorefront"))
					{
						// Admin lists drop storefront Windows types; other Windows types fall
						// through to the generic callback link.
						continue;
					}
				}

				model.ExternalProviders.Add(new ExternalProviderLinkModel 
				{
					Caption = this.TranslationLocalizer.TranslateLabel(provider.Caption),
					Url = GetExternalProviderUrl(clientId, scope, siteUrl + "/identity/" + callbackRoute, provider.AuthenticationType + returnUrlValue, uriBuilder)
				});
			}

			// An option is kept only if its RedirectUri host equals the current authority and its
			// path contains the callback route of the list being built.
			var providers = Startup.ConfigureIdentityServer.OpenIdConnectAuthenticationOptions.Values.Where(o => !notAllowedProviders.Any(p => o.AuthenticationType.StartsWithIgnoreCase(p)))
																				 .Where(o => o.RedirectUri.Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries)[1].EqualsIgnoreCase(this.Request.ActualUrl().Authority))
																				 .Where(o => o.RedirectUri.ContainsCaseInsensitive("/" + callbackRoute));
			foreach (var provider in providers)
			{
				model.ExternalProviders.Add(new ExternalProviderLinkModel
				{
					Caption = this.TranslationLocalizer.TranslateLabel(provider.Caption),
					Url = GetExternalProviderUrl(clientId, scope, provider.RedirectUri, provider.AuthenticationType + returnUrlValue, uriBuilder)
				});
			}

			return model;
		}

		/// <summary>
		/// A blank path, or one that does not parse as an absolute URL, yields just the request
		/// origin.
		/// </summary>
		protected virtual string GetReturnUrl(string path, string returnUrl = null)
		{
			var value = this.Request.RequestUri.GetLeftPart(UriPartial.Authority);
			if (path.IsBlank())
			{
				return value;
			}

			var carefulPath = path;
			// Anything not already on this origin is treated as a path under it; for example
			// "/cart" becomes the origin followed by "/cart".
			if (!carefulPath.StartsWithIgnoreCase(value + "/") && !carefulPath.EqualsIgnoreCase(value))
			{
				carefulPath = value + "/" + carefulPath.TrimStart('/');
			}

			if (path.IsNotBlank() && Uri.TryCreate(carefulPath, UriKind.Absolute, out Uri returnedUrl))
			{
				UriBuilder uriBuilder = new UriBuilder(returnedUrl);
				if (returnUrl.IsNotBlank())
				{
					var query = HttpUtility.ParseQueryString(returnedUrl.Query);
					// Existing query values on the path are kept; returnUrl is added or
					// overwritten.
					query["returnUrl"] = returnUrl;
					uriBuilder.Query = query.ToString();
				}

				value = uriBuilder.ToString();
			}

			return value;
		}

		/// <summary>
		/// Unlike GetReturnUrl, no slash is inserted when prefixing, so a relative path needs a
		/// leading slash to form a valid URL.
		/// </summary>
		protected virtual string GetErrorUrl(string path, string errorMessage)
		{
			var defaultUrl = this.Request.RequestUri.GetLeftPart(UriPartial.Authority);
			if (path.IsBlank())
			{
				return defaultUrl;
			}

			var carefulPath = path;
			if (!carefulPath.StartsWithIgnoreCase(defaultUrl))
			{
				carefulPath = defaultUrl + carefulPath;
			}

			if (path.IsNotBlank() && Uri.TryCreate(carefulPath, UriKind.Absolute, out Uri returnedUrl))
			{
				UriBuilder uriBuilder = new UriBuilder(returnedUrl);
				NameValueCollection query = HttpUtility.ParseQueryString(returnedUrl.Query);
				// externalError is always written, as an empty value when there is no message.
				query["externalError"] = errorMessage ?? string.Empty;
				uriBuilder.Query = query.ToString();
				defaultUrl = uriBuilder.ToString();
			}

			return defaultUrl;
		}

		/// <summary>
		/// Prefers the default customer's landing page, then the first customer's; returns an empty
		/// string when neither has one.
		/// </summary>
		private static string GetCustomLandingPage(AddSessionResult addSessionResult)
		{
			Customer defaultCustomer = addSessionResult.UserProfile.DefaultCustomer;
			if (defaultCustomer != null && defaultCustomer.CustomLandingPage.IsNotBlank())
			{
				return defaultCustomer.CustomLandingPage;
			}

			Customer anyCustomer = addSessionResult.UserProfile.Customers.FirstOrDefault();
			return anyCustomer != null && anyCustomer.CustomLandingPage.IsNotBlank() ? anyCustomer.CustomLandingPage : string.Empty;
		}

		/// <summary>
		/// uriBuilder is shared across calls; each call replaces its whole query and returns a
		/// string snapshot, so earlier links are unaffected.
		/// </summary>
		private static string GetExternalProviderUrl(string clientId, string scope, string redirectUri, string idp, UriBuilder uriBuilder)
		{
			NameValueCollection query = HttpUtility.ParseQueryString(string.Empty);
			query.Add("client_id", clientId);
			query.Add("scope", scope + " openid");
			query.Add("redirect_uri", redirectUri);
			query.Add("response_type", "id_token token");
			query.Add(
				"acr_values",
				"idp:" +
				idp);
			// A fresh nonce is generated for every link, so each link carries a different value.
			query.Add("nonce", Guid.NewGuid().ToString());
			query.Add("ui_locales", SiteContext.Current.LanguageDto.LanguageCode);
			uriBuilder.Query = query.ToString();

			return uriBuilder.ToString();
		}

		private string GetSpireUrl(string page)
		{
			// Looks up the page of the given type for the current site, using a new unit of work
			// from the factory.
			return this.retrievePageService.GetUrlByTypeAndLanguageId(this.unitOfWorkFactory.GetUnitOfWork(), SiteContext.Current, page);
		}
	}
}
