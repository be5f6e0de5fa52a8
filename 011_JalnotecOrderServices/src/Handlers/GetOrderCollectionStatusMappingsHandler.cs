/*
 * Loads the OrderStatusMapping rows for the ERP statuses found in the current order list and keys
 * them by ErpOrderStatus. Display code can then look up each order's mapping by its Status. It
 * runs at Order 850 and then continues the chain.
 */
namespace Jalnotec.Order.Services.Handlers
{
    using System.Linq;
    using Jalnotec.Common.Extensions;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Services.Handlers;
    using Jalnotec.Data.Entities;
    using Jalnotec.Data.Extensions;
    using Jalnotec.Order.Services.Parameters;
    using Jalnotec.Order.Services.Results;

    [DependencyName("GetOrderCollectionStatusMappingsHandler")]
    public class GetOrderCollectionStatusMappingsHandler : HandlerBase<GetOrderCollectionParameter, GetOrderCollectionResult>
    {
        public override int Order => 850;

        public override GetOrderCollectionResult Execute(IUnitOfWork unitOfWork, GetOrderCollectionParameter parameter, GetOrderCollectionResult result)
        {
            var statuses = result.OrderHistoryCollection.Select(x => x.Status).Distinct();
            // statuses is a lazy Distinct over the orders and is only evaluated inside
            // WhereContains. ToDictionary throws if two mapping rows share the same
            // ErpOrderStatus, and the result is an empty dictionary when there are no orders.
            result.OrderStatusMappings = unitOfWork.GetRepository<OrderStatusMapping>().GetTable()
                .WhereContains((x) => x.ErpOrderStatus, statuses)
                .ToDictionary(x => x.ErpOrderStatus, x => x);

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
