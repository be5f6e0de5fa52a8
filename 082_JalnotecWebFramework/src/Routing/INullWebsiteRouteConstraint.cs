namespace Jalnotec.WebFramework.Routing
{
    using System.Web.Routing;

    /// <summary>
    /// Matches requests for which no website is found.
    /// A dependency, so the route provider gets it from the container.
    /// </summary>
    public interface INullWebsiteRouteConstraint : IRouteConstraint, Jalnotec.Core.Interfaces.Dependency.IDependency
    {
    }
}
