/*
 * Copies the "controller" route value and the "area" data token from MVC route data into two
 * overridable string properties, using an empty string when either is missing.
 */
namespace Jalnotec.WebFramework.Theming
{
    using System.Web.Routing;

    public class RouteDataProvider
    {
        public virtual string ControllerName { get; set; }

        public virtual string AreaName { get; set; }

        public static RouteDataProvider Create(RouteData routeData)
        {
            return new RouteDataProvider
            {
                ControllerName = (routeData.Values["controller"] ?? string.Empty).ToString(),
                AreaName = (routeData.DataTokens["area"] ?? string.Empty).ToString(),
            };
        }
    }
}
