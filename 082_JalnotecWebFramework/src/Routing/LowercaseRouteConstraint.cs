/*
 * Matches only when the request's absolute path is already all lowercase, comparing it with its
 * invariant lowercase form. For example, "/Catalog/Shoes" fails while "/catalog/shoes" passes.
 */
using System;
using System.Web;
using System.Web.Routing;

using Jalnotec.Common.Extensions;

namespace Jalnotec.WebFramework.Routing
{
    public class LowercaseRouteConstraint : ILowercaseRouteConstraint
    {
        public bool Match(HttpContextBase httpContext, Route route, string parameterName, RouteValueDictionary values, RouteDirection routeDirection)
        {
            var path = httpContext.Request.Url.AbsolutePath;
            return path.Equals(path.ToLowerInvariant(), StringComparison.InvariantCulture);
        }
    }
}
