namespace Jalnotec.WebFramework.Routing
{
    using System.Web.Routing;

    /// <summary>
    /// Matches microsite path prefixes.
    /// A dependency, so the route provider gets it from the container.
    /// </summary>
    public interface IMicroSiteRouteConstraint : IRouteConstraint, Jalnotec.Core.Interfaces.Dependency.IDependency
    {
    }
}
