namespace Jalnotec.WebFramework.Routing
{
    using System.Web.Routing;

    /// <summary>
    /// Matches requests while the site is in maintenance.
    /// A dependency, so the route provider gets it from the container.
    /// </summary>
    public interface IMaintenanceConstraint : IRouteConstraint, Jalnotec.Core.Interfaces.Dependency.IDependency
    {
    }
}
