/*
 * Looks up the Currency row whose code equals the invoice history's currency code and stores it on
 * the result. When no row matches, the result keeps a null currency. result.InvoiceHistory must be
 * set before this handler runs.
 */
using System.Linq;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Data.Entities;
using Jalnotec.Invoice.Services.Results;

namespace Jalnotec.Invoice.Services.Handlers.GetInvoiceHandler
{
    [DependencyName("GetCurrency")]
    public sealed class GetCurrency : HandlerBase<Parameters.GetInvoiceParameter, GetInvoiceResult>
    {
        public override int Order
        {
            get { return 1100; }
        }

        public override GetInvoiceResult Execute(IUnitOfWork unitOfWork, Parameters.GetInvoiceParameter parameter, GetInvoiceResult result)
        {
            // If several rows share the code, FirstOrDefault takes the first one the query
            // returns.
            result.Currency = unitOfWork.GetRepository<Currency>()
                .GetTable()
                .FirstOrDefault(x => x.CurrencyCode == result.InvoiceHistory.CurrencyCode);

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
