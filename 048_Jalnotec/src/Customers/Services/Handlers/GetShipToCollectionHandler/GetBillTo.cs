/*
 * Loads the bill-to named by BillToId through the customer service and stores it in result.BillTo.
 * Later handlers read that object, for example CreateGetShipToResults for its Id, number and
 * country. At Order 600 it follows GetSettings.
 */
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Customers.Services.Parameters;
using Jalnotec.Customers.Services.Results;

namespace Jalnotec.Customers.Services.Handlers.GetShipToCollectionHandler
{
    [DependencyName("GetBillTo")]
    public sealed class GetBillTo : HandlerBase<GetShipToCollectionParameter, GetShipToCollectionResult>
    {
        private ICustomerService customerService;

        public GetBillTo(ICustomerService customerService)
        {
            this.customerService = customerService;
        }

        public override int Order => 600;

        public override GetShipToCollectionResult Execute(
          IUnitOfWork unitOfWork,
          GetShipToCollectionParameter parameter,
          GetShipToCollectionResult result)
        {
            GetBillToResult billTo = customerService.GetBillTo(new GetBillToParameter()
            {
                BillToId = parameter.BillToId
            });
            // A failed lookup copies the service's SubCode and Message into this result and stops
            // the chain.
            if (billTo.ResultCode != ResultCode.Success)
                return CreateErrorServiceResult(result, billTo.SubCode, billTo.Message);
            result.BillTo = billTo.BillTo;
            return NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
