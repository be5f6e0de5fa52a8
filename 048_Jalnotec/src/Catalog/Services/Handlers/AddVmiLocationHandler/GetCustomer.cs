/*
 * Resolves the customer that a new VMI location will belong to and puts it on result.Customer for
 * the AddVmiLocation handler. With a ShipToId it loads that ship-to under the given bill-to;
 * without one it loads the bill-to itself, with one-time bill-tos excluded. A failed service call
 * passes its sub-code and message through. A successful call that returns no entity becomes a
 * NotFound error, so the chain continues only once a customer is set.
 */
using Jalnotec.Catalog.Services.Parameters;
using Jalnotec.Catalog.Services.Results;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Providers;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Core.WebFramework;
using Jalnotec.Customers.Services;
using Jalnotec.Customers.Services.Parameters;

namespace Jalnotec.Catalog.Services.Handlers.AddVmiLocationHandler
{
    [DependencyName(nameof(GetCustomer))]
    public sealed class GetCustomer : HandlerBase<AddVmiLocationParameter, AddVmiLocationResult>
    {
        private readonly ICustomerService customerService;

        public GetCustomer(ICustomerService customerService) => this.customerService = customerService;

        public override int Order => 500;

        public override AddVmiLocationResult Execute(IUnitOfWork unitOfWork, AddVmiLocationParameter parameter, AddVmiLocationResult result)
        {
            // The presence of ShipToId alone picks the branch; BillToId is passed in both
            // branches.
            if (parameter.ShipToId.HasValue)
            {
                var getShipToResult = this.customerService.GetShipTo(new GetShipToParameter
                {
                    BillToId = parameter.BillToId,
                    ShipToId = parameter.ShipToId.Value
                });

                if (getShipToResult.ResultCode != ResultCode.Success)
                {
                    return this.CreateErrorServiceResult(result, getShipToResult.SubCode, getShipToResult.Message);
                }

                // A Success result can still carry no ship-to, so both checks are needed.
                if (getShipToResult.ShipTo == null)
                {
                    return this.CreateErrorServiceResult(result, SubCode.NotFound, MessageProvider.Current.Customer_ShipToNotFound);
                }

                result.Customer = getShipToResult.ShipTo;
            }
            else
            {
                // The bill-to branch asks the service to leave out one-time bill-tos through
                // ExcludeOneTime.
                var getBillToResult = this.customerService.GetBillTo(new GetBillToParameter
                {
                    BillToId = parameter.BillToId,
                    ExcludeOneTime = true
                });
                if (getBillToResult.ResultCode != ResultCode.Success)
                {
                    return this.CreateErrorServiceResult(result, getBillToResult.SubCode, getBillToResult.Message);
                }

                if (getBillToResult.BillTo == null)
                {
                    return this.CreateErrorServiceResult(result, SubCode.NotFound, MessageProvider.Current.Customer_BillToNotFound);
                }

                // Both branches store into the same Customer property, so later handlers treat a
                // ship-to and a bill-to alike.
                result.Customer = getBillToResult.BillTo;
            }

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
