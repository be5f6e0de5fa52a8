/*
 * Turns the DataSet returned by the real-time job into an in-memory list of OrderHistory entities,
 * each with its lines, and exposes the list as the orders query. The header table is the first
 * whose name contains "OrderHistory" but not "OrderHistoryLine"; the line table is the first whose
 * name contains "OrderHistoryLine". Row values are copied onto new entities by
 * ObjectHelper.CopyDataRowToObject. With real-time calls off it does nothing, and a missing
 * DataSet throws.
 */
namespace Jalnotec.Order.Services.Handlers.GetOrderCollectionHandler
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Linq;
    using Jalnotec.Common.Helpers;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Services.Handlers;
    using Jalnotec.Data.Entities;
    using Jalnotec.Order.Services.Parameters;
    using Jalnotec.Order.Services.Results;

    [DependencyName(nameof(MapRealTimeDataSet))]
    public sealed class MapRealTimeDataSet : HandlerBase<GetOrderCollectionParameter, GetOrderCollectionResult>
    {
        public override int Order
        {
            get { return 800; }
        }

        public override GetOrderCollectionResult Execute(IUnitOfWork unitOfWork, GetOrderCollectionParameter parameter, GetOrderCollectionResult result)
        {
            if (!result.IsRealTime)
            {
                return this.NextHandler.Execute(unitOfWork, parameter, result);
            }

            if (result.RealTimeDataSet == null)
            {
                // A null DataSet means the job step earlier in the chain produced none; this case
                // is thrown as an exception, not returned as an error result.
                throw new ArgumentNullException("RealTimeDataSet");
            }

            var ordersList = new List<OrderHistory>();

            // Matched by a case-insensitive substring; "OrderHistoryLine" also contains
            // "OrderHistory", so line tables are excluded from this match.
            var orderHistoryTable = result.RealTimeDataSet.Tables.Cast<DataTable>().FirstOrDefault(table => table.TableName.ContainsIgnoreCase("OrderHistory") && !table.TableName.ContainsIgnoreCase("OrderHistoryLine"));
            if (orderHistoryTable == null)
            {
                // With no header table the query is empty rather than null.
                result.OrdersQuery = ordersList.AsQueryable();
                return this.NextHandler.Execute(unitOfWork, parameter, result);
            }

            var orderHistoryLineTable = result.RealTimeDataSet.Tables.Cast<DataTable>().FirstOrDefault(table => table.TableName.ContainsIgnoreCase("OrderHistoryLine"));
            // Lines are matched to their order by ERP order number when both tables carry one.
            var matchByNumber = orderHistoryLineTable != null && orderHistoryLineTable.Columns.Contains("ErpOrderNumber") && orderHistoryTable.Columns.Contains("ErpOrderNumber");

            foreach (DataRow row in orderHistoryTable.Rows)
            {
                var orderHistory = new OrderHistory();
                ObjectHelper.CopyDataRowToObject(row, orderHistory);
                ordersList.Add(orderHistory);

                // Without an ERP order number in both tables, every line row is copied onto every
                // order.
                if (orderHistoryLineTable != null)
                {
                    foreach (DataRow lineRow in orderHistoryLineTable.Rows)
                    {
                        // Values are compared as strings using ordinal comparison;
                        // Convert.ToString turns DBNull into an empty string, so two empty numbers
                        // match. Example: a line row with "1001" is added only to the order row
                        // with "1001".
                        if (matchByNumber && !string.Equals(Convert.ToString(lineRow["ErpOrderNumber"]), Convert.ToString(row["ErpOrderNumber"]), StringComparison.Ordinal))
                        {
                            continue;
                        }

                        var orderHistoryLine = new OrderHistoryLine();
                        ObjectHelper.CopyDataRowToObject(lineRow, orderHistoryLine);
                        // The inner loop scans all line rows for each order, so the work grows
                        // with the number of orders times the number of lines.
                        orderHistory.OrderHistoryLines.Add(orderHistoryLine);
                    }
                }
            }

            // AsQueryable wraps a list, so later query operators run in memory, not against the
            // database.
            result.OrdersQuery = ordersList.AsQueryable();
            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
