/*
 * On the stored path, starts result.InvoicesQuery as a query over the InvoiceHistory repository,
 * limited to invoices of the current bill-to customer and set to load each invoice's lines with
 * it. Nothing is read here: ApplyFilteringToStoredCollectionQuery, ApplySort and ApplyPaging add
 * to this query, and ExecuteQuery runs it. In real-time mode it leaves InvoicesQuery to
 * MapRealTimeDataSet and passes on.
 */
namespace Jalnotec.Invoice.Services.Handlers.GetInvoiceCollectionHandler
{
    using System.Linq;

    using Jalnotec.Core.Context;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Services.Handlers;
    using Jalnotec.Core.Services.Handlers.Attributes;
    using Jalnotec.Data.Entities;
    using Jalnotec.Data.Extensions;
    using Jalnotec.Invoice.Services.Parameters;
    using Jalnotec.Invoice.Services.Results;

    [DependencyName("GetStoredCollectionQuery")]
    public sealed class GetStoredCollectionQuery : HandlerBase<GetInvoiceCollectionParameter, GetInvoiceCollectionResult>
    {
        public override int Order
        {
            get { return 900; }
        }

        public override GetInvoiceCollectionResult Execute(IUnitOfWork unitOfWork, GetInvoiceCollectionParameter parameter, GetInvoiceCollectionResult result)
        {
            if (result.IsRealTime)
            {
                return this.NextHandler.Execute(unitOfWork, parameter, result);
            }

            var invoiceHistoryRepository = unitOfWork.GetRepository<InvoiceHistory>();

            result.InvoicesQuery =
                invoiceHistoryRepository.GetTable()
                    .Include(m => m.InvoiceHistoryLines)
                    .Where(x => x.CustomerNumber == SiteContext.Current.BillTo.CustomerNumber);

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
