/*
 * Route constraint that accepts a route only when its "action" value names a method of T, compared
 * ignoring case. The method names are collected once, when the instance is built.
 */
namespace Jalnotec.SystemResources.Areas.Admin
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Web;
    using System.Web.Routing;

    public class RootRouteConstraint<T> : IRouteConstraint
    {
        private readonly IEnumerable<string> rootMethodNames;

        public RootRouteConstraint()
        {
            // GetMethods returns public methods only, including inherited ones such as ToString,
            // so those names also pass the constraint.
            this.rootMethodNames = typeof(T).GetMethods().Select(o => o.Name.ToLower()).ToList();
        }

        public bool Match(HttpContextBase httpContext, Route route, string parameterName, RouteValueDictionary values, RouteDirection routeDirection)
        {
            return this.rootMethodNames.Contains(values["action"].ToString().ToLower());
        }
    }
}
