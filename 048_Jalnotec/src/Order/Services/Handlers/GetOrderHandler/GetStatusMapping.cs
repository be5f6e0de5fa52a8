/*
 * Finds the status mapping whose ERP order status equals the order history's status and puts it on
 * the result, or null when none matches.
 */
using System.Linq;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Data.Entities;
using Jalnotec.Order.Services.Parameters;
using Jalnotec.Order.Services.Results;

namespace Jalnotec.Order.Services.Handlers.GetOrderHandler
{
    [DependencyName("GetStatusMapping")]
    public sealed class GetStatusMapping : HandlerBase<GetOrderParameter, GetOrderResult>
    {
        public override int Order => 1300;

        public override GetOrderResult Execute(IUnitOfWork unitOfWork, GetOrderParameter parameter, GetOrderResult result)
        {
            // Requires result.OrderHistory to be set already, and the first matching mapping is
            // used when several share a status.
            result.OrderStatusMapping = unitOfWork.GetRepository<OrderStatusMapping>().GetTable().FirstOrDefault(o => o.ErpOrderStatus == result.OrderHistory.Status);

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
