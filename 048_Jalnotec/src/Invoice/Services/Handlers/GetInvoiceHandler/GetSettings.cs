/*
 * Seeds the get-invoice chain at order 500. It copies any invoice history the caller supplied onto
 * the result, records whether real-time calls are enabled, and sets the microsite only when lines
 * are requested. The real-time handlers later use InvoiceHistory and IsRealTime from here to
 * decide whether to run.
 */
using Jalnotec.Core.Context;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Invoice.Services.Results;
using Jalnotec.Invoice.SystemSettings;

namespace Jalnotec.Invoice.Services.Handlers.GetInvoiceHandler
{
    [DependencyName("GetSettings")]
    public sealed class GetSettings : HandlerBase<Parameters.GetInvoiceParameter, GetInvoiceResult>
    {
        private readonly InvoiceHistorySettings InvoiceHistorySettings;

        public GetSettings(InvoiceHistorySettings invoiceHistorySettings)
        {
            this.InvoiceHistorySettings = invoiceHistorySettings;
        }

        public override int Order
        {
            get
            {
                return 500;
            }
        }

        public override GetInvoiceResult Execute(IUnitOfWork unitOfWork, Parameters.GetInvoiceParameter parameter, GetInvoiceResult result)
        {
            // A caller-supplied history makes all three real-time handlers skip. With null, they
            // fetch the invoice when real-time is on.
            result.InvoiceHistory = parameter.InvoiceHistory;

            result.IsRealTime = InvoiceHistorySettings.UseRealTimeCalls;

            // The microsite is an empty string, not null, when lines are not requested.
            result.MicroSite = parameter.GetInvoiceLines ? SiteContext.Current.Microsite : string.Empty;

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
