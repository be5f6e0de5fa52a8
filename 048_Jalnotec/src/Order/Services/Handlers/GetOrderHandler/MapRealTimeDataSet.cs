/*
 * Runs only in real-time mode when no order history was supplied. It builds an OrderHistory and
 * its lines from the DataSet that ExecuteRealTimeJob produced, copying row columns onto entity
 * properties. The header table must exist and have at least one row, or the chain ends with a
 * NotFound error. The line table is optional.
 */
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Data.Entities;
using Jalnotec.Order.Services.Parameters;
using Jalnotec.Order.Services.Results;
using Jalnotec.Core.Providers;
using System;
using System.Linq;
using Jalnotec.Core.Services;
using Jalnotec.Common.Helpers;

namespace Jalnotec.Order.Services.Handlers.GetOrderHandler
{
    [DependencyName("MapRealTimeDataSet")]
    public sealed class MapRealTimeDataSet : HandlerBase<GetOrderParameter, GetOrderResult>
    {
        public override int Order => 800;

        public override GetOrderResult Execute(IUnitOfWork unitOfWork, GetOrderParameter parameter, GetOrderResult result)
        {
            if (result.OrderHistory != null || !result.IsRealTime)
            {
                return this.NextHandler.Execute(unitOfWork, parameter, result);
            }

            if (result.RealTimeDataSet == null)
            {
                // Reaching this point in real-time mode without a DataSet throws, rather than
                // returning an error result.
                throw new ArgumentNullException("RealTimeDataSet");
            }

            // Tables are matched by a case-insensitive substring. A table named "OrderHistoryLine"
            // also contains "OrderHistory", so line tables are excluded from this match.
            var operationTable = result.RealTimeDataSet.Tables.Cast<System.Data.DataTable>().FirstOrDefault(table => table.TableName.ContainsIgnoreCase("OrderHistory") && !table.TableName.ContainsIgnoreCase("OrderHistoryLine"));
            if (operationTable == null || operationTable.Rows.Count < 1)
            {
                return this.CreateErrorServiceResult(result, SubCode.NotFound, string.Format(MessageProvider.Current.Not_Found, "OrderHistory"));
            }

            result.OrderHistory = new OrderHistory();

            // This is the same substring match, so the first table whose name contains
            // OrderHistoryLine is taken, for example one named OrderHistoryLines.
            var lineTable = result.RealTimeDataSet.Tables.Cast<System.Data.DataTable>().FirstOrDefault(table => table.TableName.ContainsIgnoreCase("OrderHistoryLine"));
            // When a line table exists, the loop breaks after the first header row. When none
            // exists, every row is copied over the same object, so the last row's values win.
            foreach (System.Data.DataRow operationRow in operationTable.Rows)
            {
                ObjectHelper.CopyDataRowToObject(operationRow, result.OrderHistory);
                
                if (lineTable == null)
                {
                    continue;
                }

                // All line rows are added to this one order, with no matching against the header
                // row.
                foreach (System.Data.DataRow lineRow in lineTable.Rows)
                {
                    var orderLine = new OrderHistoryLine();
                    ObjectHelper.CopyDataRowToObject(lineRow, orderLine);
                    result.OrderHistory.OrderHistoryLines.Add(orderLine);
                }

                break;
            }

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
