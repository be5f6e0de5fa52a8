namespace Jalnotec.WebFramework.Routing
{
    using System.Web.Routing;

    /// <summary>
    /// Matches paths that resolve to content on the current website.
    /// A dependency, so the route provider gets it from the container.
    /// </summary>
    public interface IContentUrlRouteConstraint : IRouteConstraint, Jalnotec.Core.Interfaces.Dependency.IDependency
    {
    }
}
