/*
 * Copies two configuration flags onto the result: whether invoice history comes from real-time
 * calls, and whether the ERP order number is shown. IsRealTime picks the branch for the rest of
 * the chain. The job lookup, job run and data-set mapping steps act only when it is true, while
 * the stored-query and filtering steps act only when it is false. Sorting, paging, query execution
 * and result creation run either way.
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
    using Jalnotec.Invoice.SystemSettings;
    using Jalnotec.Order.SystemSettings;

    [DependencyName("GetSettings")]
    public sealed class GetSettings : HandlerBase<GetInvoiceCollectionParameter, GetInvoiceCollectionResult>
    {
        private InvoiceHistorySettings invoiceHistorySettings;
        private OrderHistorySettings orderHistorySettings;

        public GetSettings(InvoiceHistorySettings invoiceHistorySettings, OrderHistorySettings orderHistorySettings)
        {
            this.invoiceHistorySettings = invoiceHistorySettings;
            this.orderHistorySettings = orderHistorySettings;
        }

        public override int Order
        {
            get { return 500; }
        }

        public override GetInvoiceCollectionResult Execute(IUnitOfWork unitOfWork, GetInvoiceCollectionParameter parameter, GetInvoiceCollectionResult result)
        {
            result.IsRealTime = this.invoiceHistorySettings.UseRealTimeCalls;
            result.ShowErpOrderNumber = this.orderHistorySettings.ShowErpOrderNumber;
            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
