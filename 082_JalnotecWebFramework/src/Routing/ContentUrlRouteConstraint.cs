/*
 * Lets a route match only when its parameter value is a URL that the content service knows for the
 * website serving the request. The api and identity microsites, and values starting with api or
 * identity, are refused first. The website is then resolved by trying the host plus a microsite
 * identifier before the bare host. Finally the URL service is asked for content contexts at that
 * path.
 */
namespace Jalnotec.WebFramework.Routing
{
    using System;
    using System.Linq;
    using System.Web;
    using System.Web.Routing;

    using Jalnotec.Common.Dependencies;
    using Jalnotec.Common.Extensions;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Exceptions;
    using Jalnotec.Data.Repositories.Interfaces;
    using Jalnotec.WebFramework.Content.Services.Interfaces;

    public class ContentUrlRouteConstraint : IContentUrlRouteConstraint
    {
        public virtual bool Match(HttpContextBase httpContext, Route route, string parameterName, RouteValueDictionary values, RouteDirection routeDirection)
        {
            // && binds tighter than ||, so each pair is one null-checked test. The prefix tests
            // ignore case, so "API/orders" is refused as well.
            if (values["microsite"] != null && values["microsite"].ToString().EqualsIgnoreCase("api") ||
                values["microsite"] != null && values["microsite"].ToString().EqualsIgnoreCase("identity") ||
                values[parameterName] != null && values[parameterName].ToString().StartsWith("api", StringComparison.OrdinalIgnoreCase) ||
                values[parameterName] != null && values[parameterName].ToString().StartsWith("identity", StringComparison.OrdinalIgnoreCase))
            {
                return false;
            }

            // A missing parameter value means no match, and no lookup is made.
            return values[parameterName] != null && ProcessContentUrlRoute(httpContext, parameterName, values);
        }

        private bool ProcessContentUrlRoute(HttpContextBase httpContext, string parameterName, RouteValueDictionary values)
        {
            try
            {
                Guid? websiteId = null;
                var requestHost = httpContext.Request.Url.Host.ToLower();

                var websiteRepository = DependencyLocator.Current.GetInstance<IUnitOfWorkFactory>().GetUnitOfWork().GetTypedRepository<IWebsiteRepository>();
                var potentialMicrositeIdentifier = this.GetPotentialMicrositeIdentifier(values, httpContext);
                if (!potentialMicrositeIdentifier.IsBlank())
                {
                    // For host "shop.test" and identifier "b2b", the microsite domain looked up is
                    // "shop.test/b2b". If no website is found for it, the plain host is tried
                    // next.
                    var micrositeDomain = $"{requestHost}/{potentialMicrositeIdentifier}".ToLower();
                    websiteId = websiteRepository.GetCachedByMicroSite(micrositeDomain)?.Id;
                }

                websiteId = websiteId ?? websiteRepository.GetCachedByDomain(requestHost)?.Id;

                if (websiteId != null)
                {
                    var urlPath = values[parameterName].ToString();
                    return DependencyLocator.Current.GetInstance<IUrlService>().GetContentContextsByUrl(websiteId.Value, urlPath).Any();
                }
            }
            catch (WebSiteForDomainNotFoundException)
            {
            }

            // A website-not-found exception and a website that cannot be resolved both end here as
            // no match.
            return false;
        }

        private string GetPotentialMicrositeIdentifier(RouteValueDictionary values, HttpContextBase httpContext)
        {
            if (values["microsite"] != null)
            {
                // A microsite route value that is not a string yields null here.
                return values["microsite"] as string;
            }

            // Without a microsite route value, the first path segment is used. For
            // "/b2b/products", Segments is "/", "b2b/", "products", which gives "b2b" once the
            // trailing slash is trimmed; a root path gives an empty string.
            var urlSegments = httpContext.Request.ActualUrl()?.Segments;
            return urlSegments?.Length > 1 ? urlSegments[1].TrimEnd('/') : string.Empty;
        }
    }
}
