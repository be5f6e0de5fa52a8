/*
 * Matches when the website for the request host has maintenance mode switched on, letting a
 * maintenance route take the request. It never matches for requests with a non-blank
 * cms_CurrentContentMode cookie, for paths with a file extension, or for hosts with no website.
 */
namespace Jalnotec.WebFramework.Routing
{
    using System;
    using System.IO;
    using System.Web;
    using System.Web.Routing;

    using Jalnotec.Common.Dependencies;
    using Jalnotec.Common.Extensions;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Exceptions;
    using Jalnotec.Core.Interfaces.Plugins.Caching;
    using Jalnotec.Data.Repositories.Interfaces;

    public class MaintenanceConstraint : IMaintenanceConstraint
    {
        public virtual bool Match(HttpContextBase httpContext, Route route, string parameterName, RouteValueDictionary values, RouteDirection routeDirection)
        {
            try
            {
                if (httpContext.Request.Cookies["cms_CurrentContentMode"]?.Value.IsNotBlank() ?? false)
                {
                    return false;
                }

                // The query string is cut off before the extension is taken. "/css/site.css?v=2"
                // gives ".css" and is let through, while "/cart?x=a.b" gives none.
                var extension = Path.GetExtension(httpContext.Request.RawUrl.Split('?')[0]);
                if (extension.IsNotBlank())
                {
                    return false;
                }

                var requestHost = httpContext.Request.Url.Host.ToLower();
                // The flag is stored per lowercased host through GetOrAdd with a 30-second span. A
                // host whose website lookup yields null counts as not in maintenance.
                return DependencyLocator.Current.GetInstance<ICacheManager>().GetOrAdd(
                    "MaintenanceMode_" + requestHost,
                    () => DependencyLocator.Current.GetInstance<IUnitOfWorkFactory>().GetUnitOfWork().GetTypedRepository<IWebsiteRepository>().GetCachedByDomain(requestHost)?.MaintenanceMode ?? false,
                    TimeSpan.FromSeconds(30));
            }
            catch (WebSiteForDomainNotFoundException)
            {
                return false;
            }
        }
    }
}
