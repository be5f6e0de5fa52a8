/*
 * Declares a single call that returns a dashboard panel collection from a parameter object, with
 * the shared interceptable marking.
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
