namespace Jalnotec.WebFramework.Routing
{
    using System.Web.Routing;

    /// <summary>
    /// Matches catalog URL segments that are valid.
    /// A dependency, so the route provider gets it from the container.
    /// </summary>
    public interface ICatalogValidUrlSegmentConstraint : IRouteConstraint, Jalnotec.Core.Interfaces.Dependency.IDependency
    {
    }
}
