/*
 * Builds the orders query from stored order history when real-time calls are off, starting from
 * the current bill-to's orders with their lines. It then narrows the query either to the bill-to
 * alone or to an OR of customer number and sequence pairs. There is one pair for each ship-to
 * found by GetAssignedShipTos, plus the bill-to when it is itself a ship-to. The query is only
 * composed here, not run.
 */
namespace Jalnotec.Order.Services.Handlers.GetOrderCollectionHandler
{
    using System;
    using System.Linq;
    using System.Linq.Expressions;
    using Jalnotec.Common.Extensions;
    using Jalnotec.Core.Context;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Services.Handlers;
    using Jalnotec.Data.Entities;
    using Jalnotec.Data.Extensions;
    using Jalnotec.Order.Services.Parameters;
    using Jalnotec.Order.Services.Results;

    [DependencyName(nameof(GetStoredCollectionQuery))]
    public sealed class GetStoredCollectionQuery : HandlerBase<GetOrderCollectionParameter, GetOrderCollectionResult>
    {
        public override int Order
        {
            get { return 900; }
        }

        public override GetOrderCollectionResult Execute(IUnitOfWork unitOfWork, GetOrderCollectionParameter parameter, GetOrderCollectionResult result)
        {
            if (result.IsRealTime)
            {
                return this.NextHandler.Execute(unitOfWork, parameter, result);
            }

            result.OrdersQuery = unitOfWork.GetRepository<OrderHistory>().GetTable().Where(o => o.CustomerNumber == SiteContext.Current.BillTo.CustomerNumber).Include(o => o.OrderHistoryLines);

            var billTo = SiteContext.Current.BillTo;

            // && binds tighter than ||, so this branch is taken when CustomerSequence is "-1" or
            // when no ship-tos were found.
            if (!parameter.CustomerSequence.IsBlank() && parameter.CustomerSequence.Equals("-1") || !result.GetShipToResults.Any())
            {
                // This repeats the earlier bill-to filter, so every order for the customer number
                // is kept, whatever its sequence.
                result.OrdersQuery = result.OrdersQuery.Where(o => o.CustomerNumber == billTo.CustomerNumber);
            }
            else
            {
                Expression<Func<OrderHistory, bool>> whereExpression = null;

                foreach (var shipTo in result.GetShipToResults.Select(x => x.ShipTo))
                {
                    whereExpression = AddShipToToExpression(whereExpression, shipTo);
                }

                if (billTo.IsShipTo)
                {
                    whereExpression = AddShipToToExpression(whereExpression, billTo);
                }
                
                // whereExpression cannot be null here, because this branch is reached only with at
                // least one ship-to result.
                result.OrdersQuery = result.OrdersQuery.Where(whereExpression);
            }

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }

        private static Expression<Func<OrderHistory, bool>> AddShipToToExpression(Expression<Func<OrderHistory, bool>> whereExpression, Customer shipTo)
        {
            // Example: ship-tos (C1, 001) and (C1, 002) give (number C1 and sequence 001) or
            // (number C1 and sequence 002).
            Expression<Func<OrderHistory, bool>> customerNumberCheck = u => u.CustomerNumber == shipTo.CustomerNumber;
            Expression<Func<OrderHistory, bool>> customerSequenceCheck = u => u.CustomerSequence == shipTo.CustomerSequence;
            Expression<Func<OrderHistory, bool>> shipTosCheck = customerNumberCheck.AndAlso(customerSequenceCheck);

            return whereExpression != null ? whereExpression.OrElse(shipTosCheck) : shipTosCheck;
        }
    }
}
