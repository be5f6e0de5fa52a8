/*
 * Copies custom properties from the invoice history already placed on the result onto the result,
 * through the base helper with a null third argument, then passes the same result to the next
 * handler.
 */
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Invoice.Services.Parameters;
using Jalnotec.Invoice.Services.Results;

namespace Jalnotec.Invoice.Services.Handlers.GetInvoiceHandler
{
    [DependencyName("GetStoredInvoiceHistoryCustomProperties")]
    public class GetStoredInvoiceHistoryCustomProperties : HandlerBase<GetInvoiceParameter, GetInvoiceResult>
    {
        public override int Order => 999999;

        public override GetInvoiceResult Execute(IUnitOfWork unitOfWork, GetInvoiceParameter parameter, GetInvoiceResult result)
        {
            // The source is whatever InvoiceHistory earlier handlers in the chain set, such as the
            // one loaded by the stored-invoice handler.
            HandlerBase.CopyCustomPropertiesToResult(result.InvoiceHistory, result, null);
            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
