/*
 * Loads the bill-to named by the request's BillToId through the customer service and stores it in
 * result.BillTo, which AddShipTo needs as the parent of the new ship-to. A failed lookup returns
 * the service's sub-code and message and stops the chain before any ship-to is created.
 */
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Customers.Services.Parameters;
using Jalnotec.Customers.Services.Results;

namespace Jalnotec.Customers.Services.Handlers.AddShipToHandler
{
    [DependencyName("GetBillTo")]
    public sealed class GetBillTo : HandlerBase<AddShipToParameter, AddShipToResult>
    {
        private readonly ICustomerService _customerService;

        public GetBillTo(ICustomerService customerService)
        {
            _customerService = customerService;
        }

        /// <summary>
        /// Order 600 places this after validation at 500 and before AddShipTo at 700.
        /// </summary>
        public override int Order => 600;

        public override AddShipToResult Execute(IUnitOfWork unitOfWork, AddShipToParameter parameter, AddShipToResult result)
        {           
            var getBillToResult = _customerService.GetBillTo(new GetBillToParameter {BillToId = parameter.BillToId});

            if (getBillToResult.ResultCode != Core.Services.ResultCode.Success)
            {
                return CreateErrorServiceResult(result, getBillToResult.SubCode, getBillToResult.Message);
            }

            result.BillTo = getBillToResult.BillTo;

            return NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
