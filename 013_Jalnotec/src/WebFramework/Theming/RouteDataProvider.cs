/*
 * Captures a route's controller name and area token as strings. Create turns missing values into
 * empty strings, so neither property is null after it.
 */
using System.Web.Routing;

namespace Jalnotec.WebFramework.Theming
{
    public class RouteDataProvider
    {
        public virtual string ControllerName { get; set; }

        public virtual string AreaName { get; set; }

        public static RouteDataProvider Create(RouteData routeData)
        {
            return new RouteDataProvider { ControllerName = (routeData.Values["controller"] ?? string.Empty).ToString(), AreaName = (routeData.DataTokens["area"] ?? string.Empty).ToString() };
        }
    }
}
