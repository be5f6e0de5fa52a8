/*
 * Lets callers map a route through this namespace by forwarding the name, template, defaults and
 * optional constraints to MVC's MapRoute.
 */
namespace Jalnotec.WebFramework.Mvc
{
    using System.Web.Mvc;
    using System.Web.Routing;

    public static class RouteCollectionExtensions
    {
        public static void MapRoute(this RouteCollection routes, string name,
            string template, object defaults, object constraints = null)
        {
            System.Web.Mvc.RouteCollectionExtensions.MapRoute(routes, name, template, defaults, constraints);
        }
    }
}
