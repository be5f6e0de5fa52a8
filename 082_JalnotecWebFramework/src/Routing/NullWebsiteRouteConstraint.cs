/*
 * Matches only when no website can be found for the lowercased request host, so a route guarded by
 * it handles requests for unknown domains.
 */
namespace Jalnotec.WebFramework.Routing
{
    using System;
    using System.Web;
    using System.Web.Routing;

    using Jalnotec.Common.Dependencies;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Exceptions;
    using Jalnotec.Data.Repositories.Interfaces;

    public class NullWebsiteRouteConstraint : INullWebsiteRouteConstraint
    {
        public virtual bool Match(HttpContextBase httpContext, Route route, string parameterName, RouteValueDictionary values, RouteDirection routeDirection)
        {
            Guid? websiteId = null;
            try
            {
                var requestHost = httpContext.Request.Url.Host.ToLower();
                websiteId = DependencyLocator.Current.GetInstance<IUnitOfWorkFactory>().GetUnitOfWork().GetTypedRepository<IWebsiteRepository>().GetCachedByDomain(requestHost)?.Id;
            }
            catch (WebSiteForDomainNotFoundException)
            {
            }

            // A website-not-found exception leaves websiteId null. That counts the same as a
            // lookup that returns no website, and both yield a match.
            return !websiteId.HasValue;
        }
    }
}
