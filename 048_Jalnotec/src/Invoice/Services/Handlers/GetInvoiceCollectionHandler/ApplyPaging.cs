/*
 * Hands the invoice query to the ApplyPaging helper inherited from HandlerBase and stores the
 * query it returns back in result.InvoicesQuery. Its Order of 1200 falls after ApplySort (1100)
 * and before ExecuteQuery (1300), so paging applies to the already ordered query before any rows
 * are read. There is no IsRealTime check, so it acts on stored and real-time queries alike.
 */
namespace Jalnotec.Invoice.Services.Handlers.GetInvoiceCollectionHandler
{
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Plugins.Utilities;
    using Jalnotec.Core.Services;
    using Jalnotec.Core.Services.Handlers;
    using Jalnotec.Core.Services.Handlers.Attributes;
    using Jalnotec.Data.Entities;
    using Jalnotec.Invoice.Services.Parameters;
    using Jalnotec.Invoice.Services.Results;

    [DependencyName("ApplyPaging")]
    public sealed class ApplyPaging : HandlerBase<GetInvoiceCollectionParameter, GetInvoiceCollectionResult>
    {
        public override int Order
        {
            get { return 1200; }
        }

        public override GetInvoiceCollectionResult Execute(IUnitOfWork unitOfWork, GetInvoiceCollectionParameter parameter, GetInvoiceCollectionResult result)
        {
            result.InvoicesQuery = this.ApplyPaging(unitOfWork, parameter, result, result.InvoicesQuery);
            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
