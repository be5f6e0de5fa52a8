/*
 * A route constraint that matches only when the microSite route value equals, ignoring case, the
 * microsite that the website repository returns for the request's actual URL. A missing value and
 * the values "api" and "identity" never match. A domain with no website also yields false rather
 * than an exception.
 */
namespace Jalnotec.WebFramework.Mvc
{
    using System.Web;
    using System.Web.Routing;

    using Jalnotec.Common.Dependencies;
    using Jalnotec.Common.Extensions;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Interfaces.Exceptions;
    using Jalnotec.Data.Repositories.Interfaces;
    using Jalnotec.WebFramework.Routing;

    public class MicroSiteRouteConstraint : IMicroSiteRouteConstraint, IDependency
    {
        public virtual bool Match(HttpContextBase httpContext, Route route, string parameterName, RouteValueDictionary values, RouteDirection routeDirection)
        {
            try
            {
                if (values["microSite"] != null && !values["microSite"].ToString().EqualsIgnoreCase("api") && !values["microSite"].ToString().EqualsIgnoreCase("identity"))
                {
                    // Resolves a fresh unit of work through the service locator and queries the
                    // website repository on each call.
                    var microSite = DependencyLocator.Current.GetInstance<IUnitOfWorkFactory>().GetUnitOfWork().GetTypedRepository<IWebsiteRepository>().GetMicrositeByDomain(httpContext.Request.ActualUrl());

                    return values["microSite"].ToString().EqualsIgnoreCase(microSite);
                }
            }
            catch (WebSiteForDomainNotFoundException)
            {
            }

            return false;
        }
    }
}
