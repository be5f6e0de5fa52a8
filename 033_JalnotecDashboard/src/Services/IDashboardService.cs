/*
 * Single-method service contract that returns the dashboard panel collection for a given
 * parameter, marked interceptable and registered as an IDependency.
 */
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Dashboard.Services.Parameters;
using Jalnotec.Dashboard.Services.Results;

namespace Jalnotec.Dashboard.Services
{
    [DependencyInterceptable]
    public interface IDashboardService : IDependency
    {
        GetDashboardPanelCollectionResult GetDashboardPanelCollection(GetDashboardPanelCollectionParameter parameter);
    }
}
