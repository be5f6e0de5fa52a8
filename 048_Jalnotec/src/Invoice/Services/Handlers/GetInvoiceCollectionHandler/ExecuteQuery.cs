/*
 * Materializes result.InvoicesQuery with ToList into InvoiceHistoryCollection. On the stored path,
 * this is where the filtered, sorted and paged query actually runs against the database; on the
 * real-time path, it enumerates the in-memory list built from the job's data. Later steps, such as
 * CreateGetInvoiceResults at Order 1400, read this list rather than the query.
 */
namespace Jalnotec.Invoice.Services.Handlers.GetInvoiceCollectionHandler
{
    using System.Linq;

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

    [DependencyName("ExecuteQuery")]
    public sealed class ExecuteQuery : HandlerBase<GetInvoiceCollectionParameter, GetInvoiceCollectionResult>
    {
        public override int Order
        {
            get { return 1300; }
        }

        public override GetInvoiceCollectionResult Execute(IUnitOfWork unitOfWork, GetInvoiceCollectionParameter parameter, GetInvoiceCollectionResult result)
        {
            result.InvoiceHistoryCollection = result.InvoicesQuery.ToList();
            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
