/*
 * This handler finds one stored order of the current bill-to customer by ERP or web number and
 * lets IGetOrderHelper fill the result from it. The chain stops early whenever the helper reports
 * anything other than success.
 */
namespace Jalnotec.Order.Services.Handlers
{
    using System;
    using System.Linq;
    using Jalnotec.Core.Context;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Services;
    using Jalnotec.Core.Services.Handlers;
    using Jalnotec.Data.Entities;
    using Jalnotec.Data.Extensions;
    using Jalnotec.Order.Services.Handlers.Interfaces;
    using Jalnotec.Order.Services.Parameters;
    using Jalnotec.Order.Services.Results;

    [DependencyName("GetStoredOrderHandler")]
    public class GetStoredOrderHandler : HandlerBase<GetOrderParameter, GetOrderResult>
    {
        /// <summary>
        /// Lazy, so the helper is resolved only when a stored lookup actually happens, not for
        /// real-time or pre-filled results.
        /// </summary>
        protected readonly Lazy<IGetOrderHelper> GetOrderHelper;

        public GetStoredOrderHandler(Lazy<IGetOrderHelper> getOrderHelper)
        {
            this.GetOrderHelper = getOrderHelper;
        }
        
        public override int Order => 550;

        /// <summary>
        /// Runs at order 550; real-time requests, and an order the caller handed in (the order list's),
        /// skip the stored lookup and pass straight on.
        /// </summary>
        public override GetOrderResult Execute(IUnitOfWork unitOfWork, GetOrderParameter parameter, GetOrderResult result)
        {
            if (result.IsRealTime || result.OrderHistory != null)
            {
                return this.NextHandler.Execute(unitOfWork, parameter, result);
            }

            // The result is null when no order matches, and that null is handed to the helper
            // unchanged.
            OrderHistory orderHistory = this.GetOrderHistory(unitOfWork, SiteContext.Current.BillTo, parameter);

            result = this.GetOrderHelper.Value.PopulateGetOrderResult(orderHistory, parameter, result, unitOfWork);
            // A failed result is returned at once, and the handlers after this one never run.
            if (result.ResultCode != ResultCode.Success)
            {
                return result;
            }

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }

        protected virtual OrderHistory GetOrderHistory(IUnitOfWork unitOfWork, Customer customer, GetOrderParameter parameter)
        {
            // The number is matched case-insensitively against the ERP or web number within this
            // customer's orders, with lines and promotions expanded. FirstOrDefault takes one
            // match or gives null.
            return unitOfWork.GetRepository<OrderHistory>().GetTable().Expand(x => x.OrderHistoryLines).Expand(x => x.OrderHistoryPromotions).
                Where(o => o.ErpOrderNumber.Equals(parameter.OrderNumber, StringComparison.OrdinalIgnoreCase) || o.WebOrderNumber.Equals(parameter.OrderNumber, StringComparison.OrdinalIgnoreCase)).
                Where(o => o.CustomerNumber.Equals(customer.CustomerNumber, StringComparison.OrdinalIgnoreCase)).FirstOrDefault();
        }
    }
}
