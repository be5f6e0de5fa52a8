/*
 * For requests not served in real time, this handler puts a query on the parameter for the current
 * bill-to customer's stored orders with their lines, matched on customer number without regard to
 * case. It then passes on; real-time results pass on untouched.
 */
namespace Jalnotec.Order.Services.Handlers
{
    using Jalnotec.Core.Context;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Services.Handlers;
    using Jalnotec.Data.Entities;
    using Jalnotec.Data.Extensions;
    using Jalnotec.Order.Services.Parameters;
    using Jalnotec.Order.Services.Results;
    using System;
    using System.Linq;

    [DependencyName("GetStoredOrderCollectionQueryHandler")]
    public class GetStoredOrderCollectionQueryHandler : HandlerBase<GetOrderCollectionParameter, GetOrderCollectionResult>
    {
        public override int Order => 550;

        public override GetOrderCollectionResult Execute(IUnitOfWork unitOfWork, GetOrderCollectionParameter parameter, GetOrderCollectionResult result)
        {
            if (result.IsRealTime)
            {
                return this.NextHandler.Execute(unitOfWork, parameter, result);
            }

            // This only builds the query and does not run it. It lands on parameter.OrdersQuery,
            // not on the result, so later handlers must read it from the parameter.
            parameter.OrdersQuery = unitOfWork.GetRepository<OrderHistory>().GetTable().Expand(o => o.OrderHistoryLines).Where(x => x.CustomerNumber.Equals(SiteContext.Current.BillTo.CustomerNumber, StringComparison.OrdinalIgnoreCase));

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
