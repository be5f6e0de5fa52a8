namespace Jalnotec.WebFramework.Routing
{
    using System.Web.Routing;

    /// <summary>
    /// Matches brand detail paths.
    /// A dependency, so the route provider gets it from the container.
    /// </summary>
    public interface IBrandDetailConstraint : IRouteConstraint, Jalnotec.Core.Interfaces.Dependency.IDependency
    {
    }
}
