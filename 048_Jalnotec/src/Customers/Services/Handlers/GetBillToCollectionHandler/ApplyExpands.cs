/*
 * Adds eager loads to the bill-to query built by GetBillToQuery: country and state always, and
 * cost codes and user profiles only when the request asks for them. The query is only composed
 * here, not run, so these includes take effect when a later step enumerates it.
 */
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Customers.Services.Parameters;
using Jalnotec.Customers.Services.Results;
using Jalnotec.Data.Extensions;

namespace Jalnotec.Customers.Services.Handlers.GetBillToCollectionHandler
{
    [DependencyName("ApplyExpands")]
    public sealed class ApplyExpands : HandlerBase<GetBillToCollectionParameter, GetBillToCollectionResult>
    {
        public override int Order => 800;

        public override GetBillToCollectionResult Execute(IUnitOfWork unitOfWork, GetBillToCollectionParameter parameter, GetBillToCollectionResult result)
        {
            // This replaces result.BillToQuery, so it needs the query from GetBillToQuery at Order
            // 700 to be set already.
            result.BillToQuery = result.BillToQuery.Include(o => o.Country).Include(o => o.State);
            if (parameter.GetCostCodes)
            {
                result.BillToQuery = result.BillToQuery.Include(o => o.CustomerCostCodes);
            }
            if (parameter.GetUserProfiles)
            {
                result.BillToQuery = result.BillToQuery.Include(o => o.UserProfiles);
            }
            return NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
