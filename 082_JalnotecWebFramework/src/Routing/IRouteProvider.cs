/*
 * Declares registering routes into a System.Web.Routing RouteCollection, including an HTML
 * redirect route and single named routes with defaults and an optional constraint.
 */
namespace Jalnotec.WebFramework.Routing
{
    using System.Web.Routing;
    using Jalnotec.Core.Interfaces.Dependency;

    public interface IRouteProvider : IDependency
    {
        void RegisterHtmlRedirectRoute(RouteCollection routes);

        void RegisterRoutes(RouteCollection routes);

        void MapRoute(RouteCollection routes, string name, string url, object defaults, IRouteConstraint constraint = null);
    }
}
