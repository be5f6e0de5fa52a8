/*
 * Runs the three job quote operations by handing each to a handler. Each method asks the handler
 * factory for the handler typed on its parameter and result pair. It then calls Execute with the
 * unit of work from the factory, the caller's parameter and a new empty result, and returns what
 * the handler gives back. All three methods carry the Transaction attribute.
 */
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.JobQuote.Services.Parameters;
using Jalnotec.JobQuote.Services.Results;

namespace Jalnotec.JobQuote.Services
{
    using Jalnotec.Core.Interfaces.Dependency;

    public class JobQuoteService : ServiceBase, IJobQuoteService, IDependency
    {
        /// <summary>
        /// Injected by the constructor and used to resolve every operation's handler, so each
        /// handler is chosen only by its parameter and result types.
        /// </summary>
        protected readonly IHandlerFactory HandlerFactory;

        public JobQuoteService(IUnitOfWorkFactory unitOfWorkFactory, IHandlerFactory handlerFactory) : base(unitOfWorkFactory) =>
            this.HandlerFactory = handlerFactory;

        [Transaction]
        public GetJobQuoteCollectionResult GetJobQuoteCollection(GetJobQuoteCollectionParameter parameter)
        {
            // The new result object is the one the handler fills, so the caller gets whatever that
            // handler put into it.
            return this.HandlerFactory.GetHandler<IHandler<GetJobQuoteCollectionParameter, GetJobQuoteCollectionResult>>().Execute(this.UnitOfWorkFactory.GetUnitOfWork(), parameter, new GetJobQuoteCollectionResult());
        }

        [Transaction]
        public GetJobQuoteResult GetJobQuote(GetJobQuoteParameter parameter)
        {
            return this.HandlerFactory.GetHandler<IHandler<GetJobQuoteParameter, GetJobQuoteResult>>().Execute(this.UnitOfWorkFactory.GetUnitOfWork(), parameter, new GetJobQuoteResult());
        }

        [Transaction]
        public UpdateJobQuoteResult UpdateJobQuote(UpdateJobQuoteParameter parameter)
        {
            return this.HandlerFactory.GetHandler<IHandler<UpdateJobQuoteParameter, UpdateJobQuoteResult>>().Execute(this.UnitOfWorkFactory.GetUnitOfWork(), parameter, new UpdateJobQuoteResult());
        }
    }
}
