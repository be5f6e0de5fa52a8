/*
 * Serves the dashboard panel query by handing it to a handler chain. The handler for this
 * parameter and result pair comes from the factory. It runs with the current unit of work and a
 * newly created result.
 */
namespace Jalnotec.Dashboard.Services
{
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Services;
    using Jalnotec.Core.Services.Handlers;
    using Jalnotec.Dashboard.Services.Parameters;
    using Jalnotec.Dashboard.Services.Results;

    public class DashboardService : ServiceBase, IDashboardService
    {
        protected readonly IHandlerFactory HandlerFactory;

        public DashboardService(IUnitOfWorkFactory unitOfWorkFactory, IHandlerFactory handlerFactory)
          : base(unitOfWorkFactory)
        {
            this.HandlerFactory = handlerFactory;
        }

        [Transaction]
        public GetDashboardPanelCollectionResult GetDashboardPanelCollection(GetDashboardPanelCollectionParameter parameter)
        {
            // The new result starts with an empty panel list, so the handlers build every panel
            // themselves.
            return this.HandlerFactory.GetHandler<IHandler<GetDashboardPanelCollectionParameter, GetDashboardPanelCollectionResult>>().Execute(this.UnitOfWorkFactory.GetUnitOfWork(), parameter, new GetDashboardPanelCollectionResult());
        }
    }
}
