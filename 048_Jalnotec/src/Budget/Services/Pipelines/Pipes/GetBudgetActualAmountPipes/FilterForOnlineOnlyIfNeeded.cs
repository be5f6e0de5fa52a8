/*
 * When BudgetsFromOnlineOnly is set on the result, narrows result.OrderHistoryQuery to history
 * rows that match a CustomerOrder. If a user profile is given, it narrows further to orders that
 * user initiated. The flag comes from GetSettings and the query from CreateOrderHistoryQuery.
 */
using System;
using System.Linq;
using Jalnotec.Budget.Services.Pipelines.Parameters;
using Jalnotec.Budget.Services.Pipelines.Results;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Entities.Dtos;

namespace Jalnotec.Budget.Services.Pipelines.Pipes.GetBudgetActualAmountPipes
{
    public sealed class FilterForOnlineOnlyIfNeeded : IPipe<GetBudgetActualAmountParameter, GetBudgetActualAmountResult>
    {
        public int Order
        {
            get
            {
                return 400;
            }
        }

        public GetBudgetActualAmountResult Execute(IUnitOfWork unitOfWork, GetBudgetActualAmountParameter parameter, GetBudgetActualAmountResult result)
        {
            if (!result.BudgetsFromOnlineOnly)
            {
                return result;
            }

            if (result.OrderHistoryQuery == null)
            {
                throw new ArgumentNullException("OrderHistoryQuery");
            }

            var cartQuery = unitOfWork.GetRepository<CustomerOrder>().GetTable();

            // This is an inner join on WebOrderNumber equal to OrderNumber. History rows with no
            // cart of the same order number drop out, which is what limits the total to online
            // orders.
            var query = result.OrderHistoryQuery
                .Join(
                    cartQuery,
                    orderHistory => orderHistory.WebOrderNumber,
                    cart => cart.OrderNumber,
                    (orderHistory, cart) => new { orderHistory = orderHistory, cart = cart });

            if (parameter.UserProfile != null)
            {
                // Users are matched by the UserName of the cart's initiating profile.
                query = query.Where(join => join.cart.InitiatedByUserProfile.UserName == parameter.UserProfile.UserName);
            }

            // Projects back to the history rows so that the result still holds an OrderHistory
            // query.
            result.OrderHistoryQuery = query.Select(join => join.orderHistory);

            return result;
        }
    }
}
