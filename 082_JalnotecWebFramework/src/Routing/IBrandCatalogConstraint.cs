namespace Jalnotec.WebFramework.Routing
{
    using System.Web.Routing;

    /// <summary>
    /// Matches brand catalog paths.
    /// A dependency, so the route provider gets it from the container.
    /// </summary>
    public interface IBrandCatalogConstraint : IRouteConstraint, Jalnotec.Core.Interfaces.Dependency.IDependency
    {
    }
}
