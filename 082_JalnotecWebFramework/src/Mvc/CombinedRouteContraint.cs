/*
 * A route constraint that succeeds only when every wrapped constraint matches. The constraints are
 * checked in list order, and checking stops at the first one that fails.
 */
namespace Jalnotec.WebFramework.Mvc
{
    using System.Collections.Generic;
    using System.Linq;
    using System.Web;
    using System.Web.Routing;

    public class CombinedRouteContraint : IRouteConstraint
    {
        private readonly List<IRouteConstraint> constraints;

        public CombinedRouteContraint(List<IRouteConstraint> constraints)
        {
            this.constraints = constraints;
        }

        public bool Match(HttpContextBase httpContext, Route route, string parameterName, RouteValueDictionary values, RouteDirection routeDirection)
        {
            // All() returns true for an empty list, so a constraint built with no entries matches
            // every request.
            return this.constraints.All(constraint => constraint.Match(httpContext, route, parameterName, values, routeDirection));
        }
    }
}
