/*
 * Exposes three invoice operations. Each one resolves, from the handler factory, the handler for
 * its parameter and result types and runs it with a unit of work from the factory and a new result
 * object. All logic lives in the handlers. For GetInvoice these are the GetInvoiceHandler classes,
 * which pass the result along through NextHandler. Each method carries the Transaction attribute.
 */
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Invoice.Services.Handlers.GetInvoiceHandler;
using Jalnotec.Invoice.Services.Handlers.GetInvoiceSettingsHandler;
using Jalnotec.Invoice.Services.Parameters;
using Jalnotec.Invoice.Services.Results;

namespace Jalnotec.Invoice.Services
{
    public class InvoiceService : ServiceBase, IInvoiceService
    {
        private readonly IHandlerFactory HandlerFactory;

        public InvoiceService(IUnitOfWorkFactory unitOfWorkFactory, IHandlerFactory handlerFactory)
            : base(unitOfWorkFactory)
        {
            HandlerFactory = handlerFactory;
        }

        [Transaction]
        public GetInvoiceCollectionResult GetInvoiceCollection(GetInvoiceCollectionParameter parameter)
        {
            return HandlerFactory.GetHandler<IHandler<GetInvoiceCollectionParameter, GetInvoiceCollectionResult>>().Execute(UnitOfWorkFactory.GetUnitOfWork(), parameter, new GetInvoiceCollectionResult());
        }

        [Transaction]
        public GetInvoiceResult GetInvoice(GetInvoiceParameter parameter)
        {
            // The returned object is the same GetInvoiceResult that the handlers filled or marked
            // with an error.
            return HandlerFactory.GetHandler<IHandler<GetInvoiceParameter, GetInvoiceResult>>().Execute(UnitOfWorkFactory.GetUnitOfWork(), parameter, new GetInvoiceResult());
        }

        [Transaction]
        public GetInvoiceSettingsResult GetSettings(GetSettingsParameter parameter)
        {
            return HandlerFactory.GetHandler<IHandler<GetSettingsParameter, GetInvoiceSettingsResult>>().Execute(UnitOfWorkFactory.GetUnitOfWork(), parameter, new GetInvoiceSettingsResult());
        }
    }
}
