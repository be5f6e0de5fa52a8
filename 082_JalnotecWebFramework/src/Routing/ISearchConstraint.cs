namespace Jalnotec.WebFramework.Routing
{
    using System.Web.Routing;

    /// <summary>
    /// Matches search paths.
    /// A dependency, so the route provider gets it from the container.
    /// </summary>
    public interface ISearchConstraint : IRouteConstraint, Jalnotec.Core.Interfaces.Dependency.IDependency
    {
    }
}
