/*
 * Serves budget and budget-calendar requests by handing each one to a handler. Each public method
 * asks the handler factory for the handler registered for its parameter and result type pair. It
 * then runs that handler with the unit of work from the base class's factory, the caller's
 * parameter and a new empty result. Whatever the handler returns goes straight back to the caller.
 * The class itself holds no state beyond the two injected factories, so all budget logic lives in
 * the handlers.
 */
using Jalnotec.Budget.Services.Parameters;
using Jalnotec.Budget.Services.Results;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;

namespace Jalnotec.Budget.Services
{
    public class BudgetService : ServiceBase, IBudgetService
    {
        /// <summary>
        /// Looks handlers up by their closed generic interface type. A parameter/result pair with
        /// no registered handler therefore fails here, not in the service.
        /// </summary>
        protected readonly IHandlerFactory HandlerFactory;

        /// <summary>
        /// The unit-of-work factory goes to ServiceBase, which exposes it as UnitOfWorkFactory for
        /// every operation below.
        /// </summary>
        public BudgetService(IUnitOfWorkFactory unitOfWorkFactory, IHandlerFactory handlerFactory)
            : base(unitOfWorkFactory)
        {
            this.HandlerFactory = handlerFactory;
        }

        [Transaction]
        public GetBudgetResult GetBudget(GetBudgetParameter parameter)
        {
            // A fresh GetBudgetResult is passed in so the handler fills and returns it. Each call
            // starts from an empty result.
            return this.HandlerFactory.GetHandler<IHandler<GetBudgetParameter, GetBudgetResult>>()
                .Execute(this.UnitOfWorkFactory.GetUnitOfWork(), parameter, new GetBudgetResult());
        }

        [Transaction]
        public UpdateBudgetResult UpdateBudget(UpdateBudgetParameter parameter)
        {
            return this.HandlerFactory.GetHandler<IHandler<UpdateBudgetParameter, UpdateBudgetResult>>()
                .Execute(this.UnitOfWorkFactory.GetUnitOfWork(), parameter, new UpdateBudgetResult());
        }

        [Transaction]
        public GetBudgetCollectionResult GetBudgetCollection(GetBudgetCollectionParameter parameter)
        {
            return this.HandlerFactory.GetHandler<IHandler<GetBudgetCollectionParameter, GetBudgetCollectionResult>>()
                .Execute(this.UnitOfWorkFactory.GetUnitOfWork(), parameter, new GetBudgetCollectionResult());
        }

        [Transaction]
        public GetBudgetCalendarResult GetBudgetCalendar(GetBudgetCalendarParameter parameter)
        {
            return this.HandlerFactory.GetHandler<IHandler<GetBudgetCalendarParameter, GetBudgetCalendarResult>>()
                .Execute(this.UnitOfWorkFactory.GetUnitOfWork(), parameter, new GetBudgetCalendarResult());
        }

        [Transaction]
        public UpdateBudgetCalendarResult UpdateBudgetCalendar(UpdateBudgetCalendarParameter parameter)
        {
            // Same pattern for writes. The handler gets the same unit of work source as the reads,
            // so any saving is up to the handler.
            return this.HandlerFactory.GetHandler<IHandler<UpdateBudgetCalendarParameter, UpdateBudgetCalendarResult>>()
                .Execute(this.UnitOfWorkFactory.GetUnitOfWork(), parameter, new UpdateBudgetCalendarResult());
        }

        [Transaction]
        public GetBudgetCalendarCollectionResult GetBudgetCalendarCollection(GetBudgetCalendarCollectionParameter parameter)
        {
            return this.HandlerFactory.GetHandler<IHandler<GetBudgetCalendarCollectionParameter, GetBudgetCalendarCollectionResult>>()
                .Execute(this.UnitOfWorkFactory.GetUnitOfWork(), parameter, new GetBudgetCalendarCollectionResult());
        }
    }
}
