/*
 * Service entry point for quote operations. Each public method resolves the handler registered for
 * its exact parameter and result types, creates an empty result of that type and runs the handler
 * with the unit of work from the factory. No method holds logic of its own, so behaviour changes
 * belong in the handlers. Every method carries [Transaction]. Adding an operation means adding a
 * handler for a new parameter and result pair plus a method in the same shape.
 */
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Rfq.Services.Parameters;
using Jalnotec.Rfq.Services.Results;

namespace Jalnotec.Rfq.Services
{
    public class QuoteService : ServiceBase, IQuoteService
    {
        /// <summary>
        /// Protected, so derived services can resolve further handlers through the same factory.
        /// </summary>
        protected readonly IHandlerFactory HandlerFactory;

        public QuoteService(IHandlerFactory handlerFactory, IUnitOfWorkFactory unitOfWorkFactory)
            : base(unitOfWorkFactory)
        {
            this.HandlerFactory = handlerFactory;
        }

        /// <summary>
        /// Result gives the job-quote flag and the number of days until a quote expires.
        /// </summary>
        [Transaction]
        public GetQuoteSettingsResult GetSettings(GetSettingsParameter parameter)
        {
            // The unit of work is requested from the factory on each call and handed to the
            // handler, which does its data access through it.
            return HandlerFactory
                .GetHandler<IHandler<GetSettingsParameter, GetQuoteSettingsResult>>()
                .Execute(
                    this.UnitOfWorkFactory.GetUnitOfWork(),
                    parameter,
                    new GetQuoteSettingsResult());
        }

        /// <summary>
        /// The returned result wraps the quote's GetQuoteResult.
        /// </summary>
        [Transaction]
        public AddQuoteResult AddQuote(AddQuoteParameter parameter)
        {
            return this.HandlerFactory
                .GetHandler<IHandler<AddQuoteParameter, AddQuoteResult>>()
                .Execute(this.UnitOfWorkFactory.GetUnitOfWork(),
                    parameter,
                    new AddQuoteResult());
        }

        /// <summary>
        /// The returned result also carries a GetQuoteResult.
        /// </summary>
        [Transaction]
        public RemoveQuoteResult RemoveQuote(RemoveQuoteParameter parameter)
        {
            return this.HandlerFactory
                .GetHandler<IHandler<RemoveQuoteParameter, RemoveQuoteResult>>()
                .Execute(this.UnitOfWorkFactory.GetUnitOfWork(),
                    parameter,
                    new RemoveQuoteResult());
        }

        /// <summary>
        /// The result can hold both an unexecuted IQueryable of quotes and a loaded page of them,
        /// plus salesperson data.
        /// </summary>
        [Transaction]
        public GetQuoteCollectionResult GetQuoteCollection(GetQuoteCollectionParameter parameter)
        {
            return this.HandlerFactory
                .GetHandler<IHandler<GetQuoteCollectionParameter, GetQuoteCollectionResult>>()
                .Execute(this.UnitOfWorkFactory.GetUnitOfWork(),
                    parameter,
                    new GetQuoteCollectionResult());
        }

        /// <summary>
        /// Returns quote data built on the cart result, with per-line results and messages.
        /// </summary>
        [Transaction]
        public GetQuoteResult GetQuote(GetQuoteParameter parameter)
        {
            return this.HandlerFactory
                .GetHandler<IHandler<GetQuoteParameter, GetQuoteResult>>()
                .Execute(this.UnitOfWorkFactory.GetUnitOfWork(),
                    parameter,
                    new GetQuoteResult());
        }

        /// <summary>
        /// Besides the quote, the result can carry an ExpandoObject email model.
        /// </summary>
        [Transaction]
        public UpdateQuoteResult UpdateQuote(UpdateQuoteParameter parameter)
        {
            return this.HandlerFactory
                .GetHandler<IHandler<UpdateQuoteParameter, UpdateQuoteResult>>()
                .Execute(this.UnitOfWorkFactory.GetUnitOfWork(),
                    parameter,
                    new UpdateQuoteResult());
        }

        /// <summary>
        /// The result adds the quote and quote-line ids and a PricingRfqDto to the cart line data.
        /// </summary>
        [Transaction]
        public GetQuoteLineResult GetQuoteLine(GetQuoteLineParameter parameter)
        {
            return this.HandlerFactory
                .GetHandler<IHandler<GetQuoteLineParameter, GetQuoteLineResult>>()
                .Execute(this.UnitOfWorkFactory.GetUnitOfWork(),
                    parameter,
                    new GetQuoteLineResult());
        }

        /// <summary>
        /// The result holds both the line's GetQuoteLineResult and the OrderLine entity.
        /// </summary>
        [Transaction]
        public UpdateQuoteLineResult UpdateQuoteLine(UpdateQuoteLineParameter parameter)
        {
            return this.HandlerFactory
                .GetHandler<IHandler<UpdateQuoteLineParameter, UpdateQuoteLineResult>>()
                .Execute(this.UnitOfWorkFactory.GetUnitOfWork(),
                    parameter,
                    new UpdateQuoteLineResult());
        }

        /// <summary>
        /// The Obsolete attribute makes callers get a compiler warning, but the call still runs
        /// through the handler lookup like the other methods.
        /// </summary>
        [Transaction]
        [System.Obsolete("Use MessageService.AddMessage instead")]
        public AddMessageResult AddQuoteMessage(AddMessageParameter parameter)
        {
            return this.HandlerFactory
                .GetHandler<IHandler<AddMessageParameter, AddMessageResult>>()
                .Execute(this.UnitOfWorkFactory.GetUnitOfWork(),
                    parameter,
                    new AddMessageResult());
        }
    }
}
