/*
 * Turns the DataSet from the execute-job handler into OrderHistory objects and their lines, and
 * sets parameter.OrdersQuery to an in-memory query over them for the later handlers. Only the
 * "OrderHistory" and "OrderHistoryLine" tables are read, and row values are copied onto new
 * entities with ObjectHelper. It runs at Order 525 and passes through when result.IsRealTime is
 * false.
 */
namespace Jalnotec.Order.Services.Handlers
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Linq;
    using Jalnotec.Common.Extensions;
    using Jalnotec.Common.Helpers;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Services;
    using Jalnotec.Core.Services.Handlers;
    using Jalnotec.Data.Entities;
    using Jalnotec.Order.Services.Parameters;
    using Jalnotec.Order.Services.Results;

    [DependencyName("GetRealTimeOrderCollectionMapDataSetHandler")]
    public class GetRealTimeOrderCollectionMapDataSetHandler : HandlerBase<GetOrderCollectionParameter, GetOrderCollectionResult>
    {
        public override int Order => 525;

        public override GetOrderCollectionResult Execute(IUnitOfWork unitOfWork, GetOrderCollectionParameter parameter, GetOrderCollectionResult result)
        {
            if (!result.IsRealTime) return this.NextHandler.Execute(unitOfWork, parameter, result);

            // On the real-time path the DataSet must already be set by the handler at Order 500;
            // when it is null, this handler throws instead of returning an error result.
            if (parameter.RealTimeDataSet == null) throw new ArgumentNullException("RealTimeDataSet");

            var orders = new List<OrderHistory>();
            
            // A blank job result yields a DataSet with no tables, so it ends here as an empty
            // order query.
            if (!parameter.RealTimeDataSet.Tables.Contains("OrderHistory"))
            {
              parameter.OrdersQuery = new List<OrderHistory>().AsQueryable();
              return this.NextHandler.Execute(unitOfWork, parameter, result);
            }

            foreach (DataRow orderRow in parameter.RealTimeDataSet.Tables["OrderHistory"].Rows)
            {
                var orderHistory = new OrderHistory();
                // Each row is copied onto a new OrderHistory; without an OrderHistoryLine table,
                // OrderHistoryLines is left as the entity's default.
                ObjectHelper.CopyDataRowToObject(orderRow, orderHistory);

                // Lines are matched to their order by ERP order number when both tables carry one;
                // without it every order gets all rows of the OrderHistoryLine table.
                if (parameter.RealTimeDataSet.Tables.Contains("OrderHistoryLine"))
                {
                    var lines = new List<OrderHistoryLine>();
                    var matchByNumber = parameter.RealTimeDataSet.Tables["OrderHistoryLine"].Columns.Contains("ErpOrderNumber") && parameter.RealTimeDataSet.Tables["OrderHistory"].Columns.Contains("ErpOrderNumber");
                    foreach (DataRow lineRow in parameter.RealTimeDataSet.Tables["OrderHistoryLine"].Rows)
                    {
                        // Values are compared as strings, ordinally, so "a1" and "A1" differ.
                        // Convert.ToString turns DBNull into an empty string, so lines and orders
                        // that both lack a number match each other. Example: an order with "A1"
                        // and lines with "A1" and "B2" keeps only the first line.
                        if (matchByNumber && !string.Equals(Convert.ToString(lineRow["ErpOrderNumber"]), Convert.ToString(orderRow["ErpOrderNumber"]), StringComparison.Ordinal))
                        {
                            continue;
                        }

                        var orderHistoryLine = new OrderHistoryLine();
                        ObjectHelper.CopyDataRowToObject(lineRow, orderHistoryLine);
                        lines.Add(orderHistoryLine);
                    }

                    orderHistory.OrderHistoryLines = lines;
                }

                orders.Add(orderHistory);
            }

            parameter.OrdersQuery = orders.AsQueryable();

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
