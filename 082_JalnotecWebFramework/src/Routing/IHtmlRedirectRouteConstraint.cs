namespace Jalnotec.WebFramework.Routing
{
    using System.Web.Routing;

    /// <summary>
    /// Matches paths that have an HTML redirect.
    /// A dependency, so the route provider gets it from the container.
    /// </summary>
    public interface IHtmlRedirectRouteConstraint : IRouteConstraint, Jalnotec.Core.Interfaces.Dependency.IDependency
    {
    }
}
