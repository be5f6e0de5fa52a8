/*
 * Turns each invoice that ExecuteQuery loaded into a full invoice result by calling
 * IInvoiceService.GetInvoice once per invoice, in list order, and appending the returned result to
 * GetInvoiceResults. Each call gets the invoice number, the InvoiceHistory entity already loaded,
 * and the caller's GetInvoiceLines flag. An empty collection adds nothing, and the chain
 * continues.
 */
namespace Jalnotec.Invoice.Services.Handlers.GetInvoiceCollectionHandler
{
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Services.Handlers;
    using Jalnotec.Core.Services.Handlers.Attributes;
    using Jalnotec.Invoice.Services.Parameters;
    using Jalnotec.Invoice.Services.Results;

    [DependencyName("CreateGetInvoiceResults")]
    public sealed class CreateGetInvoiceResults : HandlerBase<GetInvoiceCollectionParameter, GetInvoiceCollectionResult>
    {
        private IInvoiceService invoiceService;

        public CreateGetInvoiceResults(IInvoiceService invoiceService)
        {
            this.invoiceService = invoiceService;
        }

        public override int Order
        {
            get { return 1400; }
        }

        public override GetInvoiceCollectionResult Execute(IUnitOfWork unitOfWork, GetInvoiceCollectionParameter parameter, GetInvoiceCollectionResult result)
        {
            foreach (var invoiceHistory in result.InvoiceHistoryCollection)
            {
                result.GetInvoiceResults.Add(
                    this.invoiceService.GetInvoice(new GetInvoiceParameter(invoiceHistory.InvoiceNumber) { InvoiceHistory = invoiceHistory, GetInvoiceLines = parameter.GetInvoiceLines }));
            }

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
