/*
 * Loads one stored invoice for the GetInvoice chain: the invoice with the requested number that
 * belongs to the current bill-to customer, together with its lines, plus a ship-via description
 * for its ship code. It does nothing when the result already carries an InvoiceHistory or is in
 * real-time mode. An unknown number, or one owned by another customer, ends the chain with an
 * InvoiceNotFound error.
 */
namespace Jalnotec.Invoice.Services.Handlers.GetInvoiceHandler
{
    using System.Linq;

    using Jalnotec.Common.Extensions;
    using Jalnotec.Core.Context;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Providers;
    using Jalnotec.Core.Services;
    using Jalnotec.Core.Services.Handlers;
    using Jalnotec.Core.Services.Handlers.Attributes;
    using Jalnotec.Data.Entities;
    using Jalnotec.Data.Extensions;
    using Jalnotec.Invoice.Services.Parameters;
    using Jalnotec.Invoice.Services.Results;

    [DependencyName("GetStoredInvoiceHistory")]
    public sealed class GetStoredInvoiceHistory : HandlerBase<GetInvoiceParameter, GetInvoiceResult>
    {
        public override int Order
        {
            get { return 900; }
        }

        public override GetInvoiceResult Execute(IUnitOfWork unitOfWork, GetInvoiceParameter parameter, GetInvoiceResult result)
        {
            if (result.InvoiceHistory != null || result.IsRealTime)
            {
                return this.NextHandler.Execute(unitOfWork, parameter, result);
            }

            var invoiceHistoryRepository = unitOfWork.GetRepository<InvoiceHistory>();
            var invoice = invoiceHistoryRepository.GetTable()
                .Include(m => m.InvoiceHistoryLines).FirstOrDefault(o => o.InvoiceNumber == parameter.InvoiceNumber && o.CustomerNumber == SiteContext.Current.BillTo.CustomerNumber);

            if (invoice == null)
            {
                return
                    this.CreateErrorServiceResult<GetInvoiceResult>(
                        result,
                        SubCode.InvoiceNotFound,
                        MessageProvider.Current.InvoiceHistory_Not_Found);
            }

            // A null or empty ShipCode skips the lookup and leaves ShipViaDescription as it was.
            if (!string.IsNullOrEmpty(invoice.ShipCode))
            {
                var shipViaRepository = unitOfWork.GetRepository<ShipVia>().GetTable();
                // A match on ErpShipCode is tried first and a match on ShipCode only as a
                // fallback. If neither matches, ShipViaDescription is set to null.
                var shipVia = shipViaRepository.FirstOrDefault(o => o.ErpShipCode == invoice.ShipCode);

                if (shipVia is null)
                {
                    shipVia = shipViaRepository.FirstOrDefault(o => o.ShipCode == invoice.ShipCode);
                }

                result.ShipViaDescription = shipVia?.Description;
            }

            result.InvoiceHistory = invoice;
            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
