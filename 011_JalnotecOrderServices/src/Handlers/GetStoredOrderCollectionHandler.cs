/*
 * For requests not served in real time, this handler builds a query over the current bill-to
 * customer's stored order history, filtered by the request's criteria and optionally sorted. It
 * pages the query and loads the page into the result. It then fills in the currencies and status
 * mappings that the loaded orders refer to before passing on. Real-time results go straight to the
 * next handler.
 */
namespace Jalnotec.Order.Services.Handlers
{
    using System;
    using System.Linq;
    using System.Linq.Expressions;
    using Jalnotec.Common.DynamicLinq;
    using Jalnotec.Core.Context;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Services.Handlers;
    using Jalnotec.Data.Entities;
    using Jalnotec.Data.Extensions;
    using Jalnotec.Order.Services.Parameters;
    using Jalnotec.Order.Services.Results;
    using Jalnotec.Order.SystemSettings;

    [Obsolete("Replaced with more granular chain, left for backwards compatibility")]
    public class GetStoredOrderCollectionHandler : HandlerBase<GetOrderCollectionParameter, GetOrderCollectionResult>
    {
        /// <summary>
        /// Injected settings; this handler reads only ShowErpOrderNumber from them.
        /// </summary>
        protected readonly OrderHistorySettings OrderHistorySettings;

        public GetStoredOrderCollectionHandler(OrderHistorySettings orderHistorySettings)
        {
            this.OrderHistorySettings = orderHistorySettings;
        }
        
        public override int Order => 550;
        
        public override GetOrderCollectionResult Execute(IUnitOfWork unitOfWork, GetOrderCollectionParameter parameter, GetOrderCollectionResult result)
        {
            if (result.IsRealTime)
            {
                return this.NextHandler.Execute(unitOfWork, parameter, result);
            }

            // The customer comes from the current site context's bill-to, not from the parameter.
            var orderHistoryQuery = this.GetStoredOrderCollection(unitOfWork, SiteContext.Current.BillTo, parameter);

            // Paging runs after every filter and the optional sort, so the page is cut from the
            // filtered, ordered query.
            orderHistoryQuery = this.ApplyPaging(unitOfWork, parameter, result, orderHistoryQuery);

            // ToList runs the query, so every step below works on the loaded page rather than on
            // the database query.
            result.OrderHistoryCollection = orderHistoryQuery.ToList();
            result.ShowErpOrderNumber = this.OrderHistorySettings.ShowErpOrderNumber;
            result.GetOrderLines = parameter.GetOrderLines;
            // This must follow the ToList above, because it walks the loaded list.
            this.AddCurrencyCollection(unitOfWork, result);

            // Distinct sends each status to the lookup only once, e.g. Open, Open and Shipped give
            // two values.
            var orderHistoryStatues = result.OrderHistoryCollection.Select(x => x.Status).Distinct();
            // Statuses with no mapping row are simply missing from the dictionary, and two rows
            // sharing an ErpOrderStatus would make ToDictionary throw.
            result.OrderStatusMappings = unitOfWork.GetRepository<OrderStatusMapping>().GetTable().WhereContains(x => x.ErpOrderStatus, orderHistoryStatues).ToDictionary(x => x.ErpOrderStatus, x => x);

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }

        protected virtual IQueryable<OrderHistory> GetStoredOrderCollection(IUnitOfWork unitOfWork, Customer customer, GetOrderCollectionParameter parameter)
        {
            // The base query takes the customer's orders with their lines expanded, matching the
            // customer number without regard to case.
            var ordersQuery = unitOfWork.GetRepository<OrderHistory>()
                .GetTable()
                .Expand(o => o.OrderHistoryLines)
                .Where(x => x.CustomerNumber.Equals(customer.CustomerNumber, StringComparison.OrdinalIgnoreCase));

            // A null or empty status list leaves the query unfiltered by status.
            if (parameter.StatusCollection != null && parameter.StatusCollection.Any())
            {
                ordersQuery = ordersQuery.Where(o => parameter.StatusCollection.Contains(o.Status));
            }

            if (!string.IsNullOrWhiteSpace(parameter.OrderNumber))
            {
                // One order number is checked against both the ERP number and the web number.
                ordersQuery = ordersQuery.Where(o => o.ErpOrderNumber.Equals(parameter.OrderNumber, StringComparison.OrdinalIgnoreCase) || o.WebOrderNumber.Equals(parameter.OrderNumber, StringComparison.OrdinalIgnoreCase));
            }

            if (!string.IsNullOrWhiteSpace(parameter.CustomerPO))
            {
                ordersQuery = ordersQuery.Where(o => o.CustomerPO.Equals(parameter.CustomerPO, StringComparison.OrdinalIgnoreCase));
            }

            // A sequence of "-1" means any ship-to, and a null sequence matches only orders with
            // an empty sequence.
            if (parameter.CustomerSequence != "-1")
            {
                ordersQuery = ordersQuery.Where(o => o.CustomerSequence == (parameter.CustomerSequence ?? string.Empty));
            }

            if (parameter.ToDate.HasValue)
            {
                // The upper bound runs to the last minute of the day, e.g. a ToDate of 10 March
                // 15:30 becomes 10 March 23:59.
                var toDate = parameter.ToDate.Value.Date.AddDays(1).AddMinutes(-1);
                ordersQuery = ordersQuery.Where(o => o.OrderDate <= toDate);
            }

            if (parameter.FromDate.HasValue)
            {
                // The lower bound is cut back to midnight, so the whole from-day counts.
                var fromDate = parameter.FromDate.Value.Date;
                ordersQuery = ordersQuery.Where(o => o.OrderDate >= fromDate);
            }

            // The operator text is compared without regard to case, and any other text adds no
            // total filter.
            if (!string.IsNullOrWhiteSpace(parameter.OrderTotalOperator))
            {
                if (parameter.OrderTotalOperator.Equals("Less Than", StringComparison.OrdinalIgnoreCase))
                {
                    ordersQuery = ordersQuery.Where(o => o.OrderTotal < parameter.OrderTotal);
                }
                else if (parameter.OrderTotalOperator.Equals("Greater Than", StringComparison.OrdinalIgnoreCase))
                {
                    ordersQuery = ordersQuery.Where(o => o.OrderTotal > parameter.OrderTotal);
                }
                else if (parameter.OrderTotalOperator.Equals("Equal To", StringComparison.OrdinalIgnoreCase))
                {
                    ordersQuery = ordersQuery.Where(o => o.OrderTotal == parameter.OrderTotal);
                }
            }

            // There is no default order here, so a blank sort leaves the query unsorted before
            // paging.
            if (!string.IsNullOrWhiteSpace(parameter.Sort))
            {
                ordersQuery = ordersQuery.OrderBy(parameter.Sort);
            }

            return ordersQuery;
        }

        /// <summary>
        /// Adds each distinct currency code once, with a code that has no Currency row stored as
        /// FirstOrDefault's default value. result.Currencies must already exist.
        /// </summary>
        protected virtual void AddCurrencyCollection(IUnitOfWork unitOfWork, GetOrderCollectionResult result)
        {
            foreach (var order in result.OrderHistoryCollection)
            {
                if (!result.Currencies.ContainsKey(order.CurrencyCode))
                {
                    var currency = unitOfWork.GetRepository<Currency>().GetTable().FirstOrDefault(x => x.CurrencyCode == order.CurrencyCode);
                    result.Currencies.Add(order.CurrencyCode, currency);
                }
            }
        }
    }
}
