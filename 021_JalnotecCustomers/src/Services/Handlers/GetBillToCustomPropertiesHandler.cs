/*
 * Runs late in the get-bill-to chain (Order 999999) and passes the already-loaded result.BillTo
 * and the result to the inherited CopyCustomPropertiesToResult.
 */
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Customers.Services.Parameters;
using Jalnotec.Customers.Services.Results;

namespace Jalnotec.Customers.Services.Handlers
{
    [DependencyName("GetBillToCustomPropertiesHandler")]
    public class GetBillToCustomPropertiesHandler : HandlerBase<GetBillToParameter, GetBillToResult>
    {
        public override int Order => 999999;

        public override GetBillToResult Execute(IUnitOfWork unitOfWork, GetBillToParameter parameter, GetBillToResult result)
        {
            // result.BillTo must already be set, as GetBillToHandler does at Order 500.
            CopyCustomPropertiesToResult(result.BillTo, result);

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
