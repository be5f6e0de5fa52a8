/*
 * Narrows the stored-invoice query that an earlier step put in result.InvoicesQuery by adding one
 * Where clause for each filter the parameter supplies. Each clause is chained onto the last, so an
 * invoice must match every supplied filter. Nothing runs against the database here; the query only
 * executes when a later step enumerates it. In real-time mode the handler passes straight on, so
 * real-time invoice lists never get these filters.
 */
namespace Jalnotec.Invoice.Services.Handlers.GetInvoiceCollectionHandler
{
    using System;
    using System.Linq;
    using Dynamic = System.Linq.Dynamic.Core;

    using Jalnotec.Common.Extensions;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Plugins.Utilities;
    using Jalnotec.Core.Services;
    using Jalnotec.Core.Services.Handlers;
    using Jalnotec.Core.Services.Handlers.Attributes;
    using Jalnotec.Data.Entities;
    using Jalnotec.Invoice.Services.Parameters;
    using Jalnotec.Invoice.Services.Results;

    [DependencyName("ApplyFilteringToStoredCollectionQuery")]
    public sealed class ApplyFilteringToStoredCollectionQuery : HandlerBase<GetInvoiceCollectionParameter, GetInvoiceCollectionResult>
    {
        public override int Order
        {
            get { return 1000; }
        }

        public override GetInvoiceCollectionResult Execute(IUnitOfWork unitOfWork, GetInvoiceCollectionParameter parameter, GetInvoiceCollectionResult result)
        {
            if (result.IsRealTime)
            {
                return this.NextHandler.Execute(unitOfWork, parameter, result);
            }

            // A null or empty StatusCollection means no status filter; otherwise an invoice passes
            // if its Status equals any listed value.
            if (parameter.StatusCollection != null && parameter.StatusCollection.Any())
            {
                result.InvoicesQuery = result.InvoicesQuery.Where(o => parameter.StatusCollection.Contains(o.Status));
            }

            if (!parameter.InvoiceNumber.IsBlank())
            {
                result.InvoicesQuery = result.InvoicesQuery.Where(o => o.InvoiceNumber == parameter.InvoiceNumber);
            }

            if (!parameter.OrderNumber.IsBlank())
            {
                // Matches an invoice when at least one of its lines carries the order number, so
                // one order number can return several invoices.
                result.InvoicesQuery = result.InvoicesQuery.Where(o => o.InvoiceHistoryLines.Any(l => l.ErpOrderNumber == parameter.OrderNumber));
            }

            if (!parameter.CustomerPO.IsBlank())
            {
                result.InvoicesQuery = result.InvoicesQuery.Where(o => o.CustomerPO == parameter.CustomerPO);
            }

            // The exact string "-1" turns this filter off. A null sequence is compared as an empty
            // string, so it keeps only invoices whose CustomerSequence is empty.
            if (parameter.CustomerSequence != "-1")
            {
                result.InvoicesQuery = result.InvoicesQuery.Where(o => o.CustomerSequence == (parameter.CustomerSequence ?? string.Empty));
            }

            if (parameter.ToDate.HasValue)
            {
                // Moves the bound to the end of the day: a ToDate at any time on day D becomes
                // 23:59 on D, so invoices from that day up to that minute are included.
                var toDate = parameter.ToDate.Value.Date.AddDays(1).AddMinutes(-1);
                result.InvoicesQuery = result.InvoicesQuery.Where(o => o.InvoiceDate <= toDate);
            }

            if (parameter.ShowOpenOnly)
            {
                result.InvoicesQuery = result.InvoicesQuery.Where(o => o.IsOpen);
            }

            if (parameter.FromDate.HasValue)
            {
                var fromDate = parameter.FromDate.Value.Date;
                result.InvoicesQuery = result.InvoicesQuery.Where(o => o.InvoiceDate >= fromDate);
            }

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
