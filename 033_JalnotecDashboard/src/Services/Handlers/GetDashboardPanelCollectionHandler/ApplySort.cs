/*
 * Sorts the dashboard entries and passes the reordered result to the next handler. It depends on
 * the IsPanel and Order values that SetUpDashboardPanelCollection (Order 600) has already set.
 */
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Providers;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Dashboard.Services.Parameters;
using Jalnotec.Dashboard.Services.Results;
using System.Linq;

namespace Jalnotec.Dashboard.Services.Handlers.GetDashboardPanelCollectionHandler
{
    [DependencyName(nameof(ApplySort))]
    public sealed class ApplySort : HandlerBase<GetDashboardPanelCollectionParameter, GetDashboardPanelCollectionResult>
    {
        public override int Order => 700;

        public override GetDashboardPanelCollectionResult Execute(IUnitOfWork unitOfWork, GetDashboardPanelCollectionParameter parameter, GetDashboardPanelCollectionResult result)
        {
            // False sorts before true, so quick-link-only entries come first, then panels by Order
            // and then Text; for example, orders 90 and 100 put RequestForQuote ahead of
            // OrderApprovals.
            result.DashboardPanels = result.DashboardPanels.OrderBy(o => o.IsPanel).ThenBy(o => o.Order).ThenBy(o => o.Text).ToList();
            return base.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
