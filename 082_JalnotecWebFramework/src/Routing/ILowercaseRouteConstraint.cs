namespace Jalnotec.WebFramework.Routing
{
    using System.Web.Routing;

    /// <summary>
    /// Matches paths written in lower case.
    /// A dependency, so the route provider gets it from the container.
    /// </summary>
    public interface ILowercaseRouteConstraint : IRouteConstraint, Jalnotec.Core.Interfaces.Dependency.IDependency
    {
    }
}
