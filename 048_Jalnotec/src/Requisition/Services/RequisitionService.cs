/*
 * Exposes six requisition operations: list and read requisitions, read their lines, and update or
 * remove a line. Every method follows one pattern. It resolves the handler typed for its parameter
 * and result, passes it the current unit of work, the caller's parameter and a new empty result,
 * and returns what the handler returns. The service keeps no state of its own beyond the handler
 * factory. The unit of work is fetched from the base class's factory on each call.
 */
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Requisition.Services.Parameters;
using Jalnotec.Requisition.Services.Results;

namespace Jalnotec.Requisition.Services
{
    public class RequisitionService : ServiceBase, IRequisitionService
    {
        /// <summary>
        /// Resolves the handler for each operation; the methods here use it only through
        /// GetHandler, keyed by the operation's parameter and result types.
        /// </summary>
        private readonly IHandlerFactory handlerFactory;

        public RequisitionService(
            IUnitOfWorkFactory unitOfWorkFactory,
            IHandlerFactory handlerFactory)
            : base(unitOfWorkFactory)
        {
            this.handlerFactory = handlerFactory;
        }

        [Transaction]
        public GetRequisitionCollectionResult GetRequisitionCollection(GetRequisitionCollectionParameter parameter)
        {
            // A fresh result object is built per call for the handler to fill; the caller receives
            // the handler's return value, not necessarily that same instance.
            return this.handlerFactory.GetHandler<IHandler<GetRequisitionCollectionParameter, GetRequisitionCollectionResult>>()
              .Execute(this.UnitOfWorkFactory.GetUnitOfWork(), parameter, new GetRequisitionCollectionResult());
        }

        [Transaction]
        public GetRequisitionResult GetRequisition(GetRequisitionParameter parameter)
        {
            return this.handlerFactory.GetHandler<IHandler<GetRequisitionParameter, GetRequisitionResult>>()
              .Execute(this.UnitOfWorkFactory.GetUnitOfWork(), parameter, new GetRequisitionResult());
        }

        [Transaction]
        public GetRequisitionLineCollectionResult GetRequisitionLineCollection(GetRequisitionLineCollectionParameter parameter)
        {
            return this.handlerFactory.GetHandler<IHandler<GetRequisitionLineCollectionParameter, GetRequisitionLineCollectionResult>>()
              .Execute(this.UnitOfWorkFactory.GetUnitOfWork(), parameter, new GetRequisitionLineCollectionResult());
        }

        [Transaction]
        public GetRequisitionLineResult GetRequisitionLine(GetRequisitionLineParameter parameter)
        {
            return this.handlerFactory.GetHandler<IHandler<GetRequisitionLineParameter, GetRequisitionLineResult>>()
              .Execute(this.UnitOfWorkFactory.GetUnitOfWork(), parameter, new GetRequisitionLineResult());
        }

        [Transaction]
        public UpdateRequisitionLineResult UpdateRequisitionLine(UpdateRequisitionLineParameter parameter)
        {
            return this.handlerFactory.GetHandler<IHandler<UpdateRequisitionLineParameter, UpdateRequisitionLineResult>>()
              .Execute(this.UnitOfWorkFactory.GetUnitOfWork(), parameter, new UpdateRequisitionLineResult());
        }

        [Transaction]
        public RemoveRequisitionLineResult RemoveRequisitionLine(RemoveRequisitionLineParameter parameter)
        {
            return this.handlerFactory.GetHandler<IHandler<RemoveRequisitionLineParameter, RemoveRequisitionLineResult>>()
              .Execute(this.UnitOfWorkFactory.GetUnitOfWork(), parameter, new RemoveRequisitionLineResult());
        }
    }
}
