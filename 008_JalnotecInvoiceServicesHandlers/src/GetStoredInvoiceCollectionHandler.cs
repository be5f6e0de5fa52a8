/*
 * Serves the invoice list from stored InvoiceHistory rows when the earlier real-time step has not
 * flagged the result as real-time. It queries the current bill-to customer's invoices with their
 * lines expanded and narrows the query with each optional filter the parameter supplies. It then
 * sorts, pages and materializes the result, and copies ShowErpOrderNumber from the order history
 * settings. When IsRealTime is already true, it passes the result on untouched.
 */
using System;
using System.Linq;
using Jalnotec.Core.Context;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Data.Entities;
using Jalnotec.Invoice.Services.Parameters;
using Jalnotec.Invoice.Services.Results;
using Jalnotec.Order.SystemSettings;

namespace Jalnotec.Invoice.Services.Handlers
{
    using Jalnotec.Common.DynamicLinq;
    using Jalnotec.Data.Extensions;

    [DependencyName("GetStoredInvoiceCollectionHandler")]
    public class GetStoredInvoiceCollectionHandler : HandlerBase<GetInvoiceCollectionParameter, GetInvoiceCollectionResult>
    {
        protected readonly OrderHistorySettings OrderHistorySettings;

        public override int Order => 550;

        public GetStoredInvoiceCollectionHandler(OrderHistorySettings orderHistorySettings)
        {
            this.OrderHistorySettings = orderHistorySettings;
        }

        public override GetInvoiceCollectionResult Execute(IUnitOfWork unitOfWork, GetInvoiceCollectionParameter parameter, GetInvoiceCollectionResult result)
        {
            // IsRealTime is set by GetRealTimeInvoiceCollectionHandler when real-time calls are
            // enabled. In that case the list already holds real-time data and no stored rows are
            // read.
            if (result.IsRealTime)
            {
                return this.NextHandler.Execute(unitOfWork, parameter, result);
            }

            var invoiceHistories = this.GetStoredInvoiceCollection(unitOfWork, SiteContext.Current.BillTo, parameter);

            invoiceHistories = this.ApplyPaging(unitOfWork, parameter, result, invoiceHistories);

            // ToList runs the whole composed query, with its filters, sort and paging, in one
            // pass.
            result.InvoiceHistoryCollection = invoiceHistories.ToList();
            result.ShowErpOrderNumber = this.OrderHistorySettings.ShowErpOrderNumber;

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }

        protected virtual IQueryable<InvoiceHistory> GetStoredInvoiceCollection(IUnitOfWork unitOfWork, Customer customer, GetInvoiceCollectionParameter parameter)
        {
            // The customer number is compared ignoring case, and every later filter is added to
            // this same query.
            var invoiceHistories = unitOfWork.GetRepository<InvoiceHistory>()
                .GetTable()
                .Expand(m => m.InvoiceHistoryLines)
                .Where(x => x.CustomerNumber.Equals(customer.CustomerNumber, StringComparison.OrdinalIgnoreCase));
            // A null or empty status collection means no status filter.
            if (parameter.StatusCollection != null && parameter.StatusCollection.Any())
            {
                invoiceHistories = invoiceHistories.Where(o => parameter.StatusCollection.Contains(o.Status));
            }

            if (!parameter.InvoiceNumber.IsBlank())
            {
                invoiceHistories = invoiceHistories.Where(o => o.InvoiceNumber.Equals(parameter.InvoiceNumber, StringComparison.OrdinalIgnoreCase));
            }

            if (!parameter.OrderNumber.IsBlank())
            {
                // An invoice matches when any of its lines carries that ERP order number, ignoring
                // case.
                invoiceHistories = invoiceHistories.Where(o => o.InvoiceHistoryLines.Any(l => l.ErpOrderNumber.Equals(parameter.OrderNumber, StringComparison.OrdinalIgnoreCase)));
            }

            if (!parameter.CustomerPO.IsBlank())
            {
                invoiceHistories = invoiceHistories.Where(o => o.CustomerPO.Equals(parameter.CustomerPO, StringComparison.OrdinalIgnoreCase));
            }

            // Only the value "-1" skips this filter. Any other value must match exactly, and a
            // null CustomerSequence is compared as an empty string, so null keeps only invoices
            // with an empty sequence.
            if (parameter.CustomerSequence != "-1")
            {
                invoiceHistories = invoiceHistories.Where(o => o.CustomerSequence == (parameter.CustomerSequence ?? string.Empty));
            }

            if (parameter.ToDate.HasValue)
            {
                // The end bound is the end date's day at 23:59. For example, a ToDate at 15:30 on
                // any day becomes 23:59 that same day, and the comparison includes it.
                var toDate = parameter.ToDate.Value.Date.AddDays(1).AddMinutes(-1);
                invoiceHistories = invoiceHistories.Where(o => o.InvoiceDate <= toDate);
            }

            if (parameter.ShowOpenOnly)
            {
                invoiceHistories = invoiceHistories.Where(o => o.IsOpen);
            }

            if (parameter.FromDate.HasValue)
            {
                // The start bound is midnight of FromDate's day, and the comparison includes it.
                var fromDate = parameter.FromDate.Value.Date;
                invoiceHistories = invoiceHistories.Where(o => o.InvoiceDate >= fromDate);
            }

            // With a blank Sort, no ordering is applied and rows come back in the order the query
            // returns them.
            if (!parameter.Sort.IsBlank())
            {
                invoiceHistories = invoiceHistories.OrderBy(parameter.Sort);
            }

            return invoiceHistories;
        }
    }
}
