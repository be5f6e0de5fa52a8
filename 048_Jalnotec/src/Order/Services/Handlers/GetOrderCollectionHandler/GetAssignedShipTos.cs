/*
 * Fetches the assigned ship-tos through the customer service and stores them on the result.
 * GetStoredCollectionQuery, at Order 900, uses them to narrow the orders query. This handler runs
 * whether or not real-time calls are on. A non-success customer service result ends the chain and
 * passes on its sub-code and message.
 */
namespace Jalnotec.Order.Services.Handlers.GetOrderCollectionHandler
{
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Services;
    using Jalnotec.Core.Services.Handlers;
    using Jalnotec.Customers.Services;
    using Jalnotec.Customers.Services.Parameters;
    using Jalnotec.Order.Services.Parameters;
    using Jalnotec.Order.Services.Results;

    [DependencyName(nameof(GetAssignedShipTos))]
    public sealed class GetAssignedShipTos : HandlerBase<GetOrderCollectionParameter, GetOrderCollectionResult>
    {
        private readonly ICustomerService customerService;

        public GetAssignedShipTos(ICustomerService customerService)
        {
            this.customerService = customerService;
        }

        public override int Order
        {
            get { return 850; }
        }

        public override GetOrderCollectionResult Execute(IUnitOfWork unitOfWork, GetOrderCollectionParameter parameter, GetOrderCollectionResult result)
        {
            // The exclude flags leave out the bill-to itself and the show-all, one-time and
            // create-new entries, so only assigned ship-tos are returned.
            var shipToResults = this.customerService.GetShipToCollection(new GetShipToCollectionParameter { AssignedOnly = true, ExcludeBillTo = true, ExcludeShowAll = true, ExcludeOneTime = true, ExcludeCreateNew = true });

            if (shipToResults.ResultCode != ResultCode.Success)
            {
                return this.CreateErrorServiceResult(result, shipToResults.SubCode, shipToResults.Message);
            }

            result.GetShipToResults = shipToResults.GetShipToResults;

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
