/*
 * Reorders the dashboard entries held in the result, then passes control to the next handler.
 */
namespace Jalnotec.Dashboard.Services.Handlers.GetDashboardPanelCollectionHandler
{
    #region using

    using System.Linq;

    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Services.Handlers;
    using Jalnotec.Dashboard.Services.Parameters;
    using Jalnotec.Dashboard.Services.Results;

    #endregion

    [DependencyName("ApplySort")]
    public sealed class ApplySort : HandlerBase<GetDashboardPanelCollectionParameter, GetDashboardPanelCollectionResult>
    {
        /// <summary>
        /// At 700 this is above the 600 of SetUpDashboardPanelCollection, the handler that fills in
        /// IsPanel and Order.
        /// </summary>
        public override int Order => 700;

        public override GetDashboardPanelCollectionResult Execute(IUnitOfWork unitOfWork, GetDashboardPanelCollectionParameter parameter, GetDashboardPanelCollectionResult result)
        {
            // False sorts before true, so quick-link-only entries come first; panels then follow
            // by Order, for example 90, 100, 110 with no saved positions, and equal Order falls
            // back to Text.
            result.DashboardPanels = result.DashboardPanels
                .OrderBy(o => o.IsPanel)
                .ThenBy(o => o.Order)
                .ThenBy(o => o.Text).ToList();

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
