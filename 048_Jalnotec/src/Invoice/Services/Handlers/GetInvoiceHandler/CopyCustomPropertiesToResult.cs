/*
 * Copies the custom properties of the invoice history onto the result and then passes control on.
 * At order 1200 it relies on result.InvoiceHistory, which GetSettings or MapRealTimeDataSet fills
 * at lower order values.
 */
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Invoice.Services.Results;

namespace Jalnotec.Invoice.Services.Handlers.GetInvoiceHandler
{
    [DependencyName("CopyCustomPropertiesToResult")]
    public sealed class CopyCustomPropertiesToResult : HandlerBase<Parameters.GetInvoiceParameter, GetInvoiceResult>
    {
        public override int Order
        {
            get
            {
                return 1200;
            }
        }

        public override GetInvoiceResult Execute(IUnitOfWork unitOfWork, Parameters.GetInvoiceParameter parameter, GetInvoiceResult result)
        {
            // The null third argument is passed through as is, and result.InvoiceHistory is read
            // here without a null check.
            HandlerBase.CopyCustomPropertiesToResult(result.InvoiceHistory, result, null);

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
