/*
 * MVC authorization filter that moves each top-level request to the scheme required by its
 * website's HttpsMode, using a permanent redirect. The website is found from the request's domain,
 * and its security settings supply the mode. An unknown domain keeps the default of Always, except
 * for local requests, which get Never. Both redirect methods are virtual, so subclasses can change
 * how the target URL is built.
 */
namespace Jalnotec.WebFramework.Mvc
{
    using System;
    using System.Web.Mvc;
    using Jalnotec.Common.Dependencies;
    using Jalnotec.Common.Extensions;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Exceptions;
    using Jalnotec.Core.SystemSetting;
    using Jalnotec.Core.SystemSetting.Groups.SystemSettings;
    using Jalnotec.Data.Repositories.Interfaces;

    /// <summary>The Ssl Mode Security filter.</summary>
    public class SslModeSecurityFilter : FilterAttribute, IAuthorizationFilter
    {
        /// <summary>Handles Authorization.</summary>
        /// <param name="authorizationContext">The authorization context..</param>
        public void OnAuthorization(AuthorizationContext authorizationContext)
        {
            // Child actions are skipped, so only the top-level request can be redirected.
            if (authorizationContext.IsChildAction)
            {
                return;
            }

            // This default stands when the domain lookup fails for a non-local request; exceptions
            // other than the not-found one propagate.
            var httpsMode = HttpsMode.Always;
            try
            {
                var httpContext = authorizationContext.RequestContext.HttpContext;

                var websiteId = DependencyLocator.Current.GetInstance<IUnitOfWorkFactory>().GetUnitOfWork().GetTypedRepository<IWebsiteRepository>().GetIdByDomain(httpContext.GetDomainPageUrl());

                httpsMode = SettingsGroupProvider.Current.Get<SecuritySettings>(websiteId).HttpsMode;
            }
            catch (WebSiteForDomainNotFoundException)
            {
                if (authorizationContext.HttpContext.Request.IsLocal)
                {
                    httpsMode = HttpsMode.Never;
                }
            }

            if (httpsMode == HttpsMode.Always)
            {
                RedirectToSecure(authorizationContext);
            }
            else if (httpsMode == HttpsMode.Never)
            {
                RedirectToInsecure(authorizationContext);
            }
            else
            {
                // Any HttpsMode value other than Always or Never ends the request with this
                // exception.
                throw new ArgumentException("This code did not handle an HttpsMode of " + httpsMode);
            }
        }

        /// <summary>Redirect the user to the Secure Mode.</summary>
        /// <param name="authorizationContext">The authorization context.</param>
        protected virtual void RedirectToSecure(AuthorizationContext authorizationContext)
        {
            if (authorizationContext.HttpContext.Request.ActualUrl().Scheme.EqualsIgnoreCase(Uri.UriSchemeHttps))
            {
                return;
            }

            // Over http, only GET and HEAD are redirected; any other method throws instead.
            if (!authorizationContext.HttpContext.Request.HttpMethod.EqualsIgnoreCase("GET") && !authorizationContext.HttpContext.Request.HttpMethod.EqualsIgnoreCase("HEAD"))
            {
                throw new InvalidOperationException("The requested resource can only be accessed via SSL.");
            }

            var secureUrl = Uri.UriSchemeHttps + "://" + authorizationContext.HttpContext.Request.ActualUrl().Host + authorizationContext.HttpContext.Request.RawUrl;
            // The true argument makes this a permanent (301) redirect.
            authorizationContext.Result = new RedirectResult(secureUrl, true);
        }

        /// <summary>Redirect the user to the Optional Mode.</summary>
        /// <param name="authorizationContext">The authorization context.</param>
        protected virtual void RedirectToInsecure(AuthorizationContext authorizationContext)
        {
            if (authorizationContext.HttpContext.Request.ActualUrl().Scheme.EqualsIgnoreCase(Uri.UriSchemeHttp))
            {
                return;
            }

            // Unlike the secure redirect, there is no HTTP method check here, so requests with any
            // method are redirected.
            var insecureUrl = Uri.UriSchemeHttp + "://" + authorizationContext.HttpContext.Request.ActualUrl().Host + authorizationContext.HttpContext.Request.RawUrl;
            authorizationContext.Result = new RedirectResult(insecureUrl, true);
        }
    }
}
