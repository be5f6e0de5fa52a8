/*
 * Narrows the stored-order query already on the result by each filter the parameter supplies,
 * unless the result is marked real-time, in which case the query is left alone. Each Where is
 * layered on the previous one, so every supplied filter must hold at once.
 */
namespace Jalnotec.Order.Services.Handlers
{
    using System;
    using System.Linq;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Services.Handlers;
    using Jalnotec.Order.Services.Parameters;
    using Jalnotec.Order.Services.Results;

    [DependencyName("GetStoredOrderCollectionFilterHandler")]
    public class GetStoredOrderCollectionFilterHandler : HandlerBase<GetOrderCollectionParameter, GetOrderCollectionResult>
    {
        public override int Order
        {
            get { return 1000; }
        }

        public override GetOrderCollectionResult Execute(IUnitOfWork unitOfWork, GetOrderCollectionParameter parameter, GetOrderCollectionResult result)
        {
            if (result.IsRealTime)
            {
                return this.NextHandler.Execute(unitOfWork, parameter, result);
            }
            
            // A null or empty status collection means any status is kept.
            if (parameter.StatusCollection != null && parameter.StatusCollection.Any())
            {
                result.OrdersQuery = result.OrdersQuery.Where(o => parameter.StatusCollection.Contains(o.Status));
            }

            if (!parameter.OrderNumber.IsBlank())
            {
                // The single order number is tried against both the ERP number and the web number,
                // ignoring case.
                result.OrdersQuery = result.OrdersQuery.Where(o => o.ErpOrderNumber.Equals(parameter.OrderNumber, StringComparison.OrdinalIgnoreCase)
                                                                         || o.WebOrderNumber.Equals(parameter.OrderNumber, StringComparison.OrdinalIgnoreCase));
            }

            if (!parameter.CustomerPO.IsBlank())
            {
                result.OrdersQuery =
                    result.OrdersQuery.Where(o => o.CustomerPO.Equals(parameter.CustomerPO, StringComparison.OrdinalIgnoreCase));
            }

            // A CustomerSequence of "-1" turns this filter off; null is compared as an empty
            // string, so it keeps only orders with an empty sequence.
            if (parameter.CustomerSequence != "-1")
            {
                result.OrdersQuery = result.OrdersQuery.Where(o => o.CustomerSequence == (parameter.CustomerSequence ?? string.Empty));
            }

            if (parameter.ToDate.HasValue)
            {
                // Any time on ToDate is dropped and the bound set one minute before the next
                // midnight, so 15:30 on a day becomes 23:59 that same day, and the bound is
                // inclusive.
                var toDate = parameter.ToDate.Value.Date.AddDays(1).AddMinutes(-1);
                result.OrdersQuery = result.OrdersQuery.Where(o => o.OrderDate <= toDate);
            }

            if (parameter.FromDate.HasValue)
            {
                // FromDate is cut to midnight so the whole starting day is included.
                var fromDate = parameter.FromDate.Value.Date;
                result.OrdersQuery = result.OrdersQuery.Where(o => o.OrderDate >= fromDate);
            }

            // Only "Less Than", "Greater Than" and "Equal To", in any letter case, are recognised;
            // any other non-blank text adds no total filter.
            if (!parameter.OrderTotalOperator.IsBlank())
            {
                if (parameter.OrderTotalOperator.Equals("Less Than", StringComparison.OrdinalIgnoreCase))
                {
                    result.OrdersQuery = result.OrdersQuery.Where(o => o.OrderTotal < parameter.OrderTotal);
                }
                else if (parameter.OrderTotalOperator.Equals("Greater Than", StringComparison.OrdinalIgnoreCase))
                {
                    result.OrdersQuery = result.OrdersQuery.Where(o => o.OrderTotal > parameter.OrderTotal);
                }
                else if (parameter.OrderTotalOperator.Equals("Equal To", StringComparison.OrdinalIgnoreCase))
                {
                    result.OrdersQuery = result.OrdersQuery.Where(o => o.OrderTotal == parameter.OrderTotal);
                }
            }

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
