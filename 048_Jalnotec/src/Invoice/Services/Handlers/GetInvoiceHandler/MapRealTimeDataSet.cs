/*
 * Builds an InvoiceHistory entity with its lines from the DataSet that ExecuteRealTimeJob
 * produced, when the real-time path is active. It finds the header table and the optional line
 * table by name. It copies header row values onto a new InvoiceHistory and each line row onto a
 * new InvoiceHistoryLine. A missing or empty header table ends the chain with an invoice-not-found
 * error.
 */
using System;
using System.Linq;
using Jalnotec.Common.Helpers;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Providers;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Data.Entities;
using Jalnotec.Invoice.Services.Results;
using Jalnotec.Invoice.Services.Parameters;

namespace Jalnotec.Invoice.Services.Handlers.GetInvoiceHandler
{
    [DependencyName("MapRealTimeDataSet")]
    public sealed class MapRealTimeDataSet : HandlerBase<GetInvoiceParameter, GetInvoiceResult>
    {
        public override int Order
        {
            get
            {
                return 800;
            }
        }

        public override GetInvoiceResult Execute(IUnitOfWork unitOfWork, GetInvoiceParameter parameter, GetInvoiceResult result)
        {
            if (result.InvoiceHistory != null || !result.IsRealTime)
            {
                return this.NextHandler.Execute(unitOfWork, parameter, result);
            }

            // Unlike the not-found case below, a missing DataSet throws rather than returning an
            // error result.
            if (result.RealTimeDataSet == null)
            {
                throw new ArgumentNullException(nameof(result.RealTimeDataSet));
            }

            // Matches by substring; a table named "InvoiceHistoryLine" also contains the name, so
            // line tables are excluded.
            var invoiceHistoryTable = result.RealTimeDataSet.Tables.Cast<System.Data.DataTable>().FirstOrDefault(table => table.TableName.ContainsIgnoreCase("InvoiceHistory") && !table.TableName.ContainsIgnoreCase("InvoiceHistoryLine"));

            // A header table with zero rows counts the same as no table.
            if (invoiceHistoryTable == null || invoiceHistoryTable.Rows.Count < 1)
            {
                return this.CreateErrorServiceResult(result, SubCode.InvoiceHistoryDoesNotExist, MessageProvider.Current.InvoiceHistory_Not_Found);
            }

            // The history is created only after the header check, so the not-found error leaves
            // InvoiceHistory null.
            result.InvoiceHistory = new InvoiceHistory();

            // This is the first table whose name contains the text. When there is none, the
            // history is left with no lines.
            var invoiceHistoryLineTable = result.RealTimeDataSet.Tables.Cast<System.Data.DataTable>().FirstOrDefault(table => table.TableName.ContainsIgnoreCase("InvoiceHistoryLine"));

            // The break sits inside the line-table check. With a line table, only the first header
            // row is copied and the lines are added once. Without one, every header row is copied
            // over the same object, so values from the last row win.
            foreach (System.Data.DataRow invoiceHistoryRow in invoiceHistoryTable.Rows)
            {
                ObjectHelper.CopyDataRowToObject(invoiceHistoryRow, result.InvoiceHistory);
                if (invoiceHistoryLineTable != null)
                {
                    // Every line row is attached to this one invoice, and rows are not filtered by
                    // invoice number.
                    foreach (System.Data.DataRow invoiceHistoryLineRow in invoiceHistoryLineTable.Rows)
                    {
                        var invoiceHistoryLine = new InvoiceHistoryLine();

                        ObjectHelper.CopyDataRowToObject(invoiceHistoryLineRow, invoiceHistoryLine);
                        result.InvoiceHistory.InvoiceHistoryLines.Add(invoiceHistoryLine);
                    }

                    break;
                }
            }

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
