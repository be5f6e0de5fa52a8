/*
 * On the real-time path, rebuilds invoice entities from the DataSet that ExecuteRealTimeJob
 * produced and exposes them as an in-memory queryable in result.InvoicesQuery. Each header row
 * becomes an InvoiceHistory, and each line row becomes an InvoiceHistoryLine attached to it, with
 * column values copied onto properties by ObjectHelper. Later sorting, paging and ToList run over
 * this list in memory.
 */
namespace Jalnotec.Invoice.Services.Handlers.GetInvoiceCollectionHandler
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Linq;

    using Jalnotec.Common.Extensions;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Services.Handlers;
    using Jalnotec.Core.Services.Handlers.Attributes;
    using Jalnotec.Common.Helpers;
    using Jalnotec.Data.Entities;
    using Jalnotec.Invoice.Services.Parameters;
    using Jalnotec.Invoice.Services.Results;

    [DependencyName("MapRealTimeDataSet")]
    public sealed class MapRealTimeDataSet : HandlerBase<GetInvoiceCollectionParameter, GetInvoiceCollectionResult>
    {
        public override int Order
        {
            get { return 800; }
        }

        public override GetInvoiceCollectionResult Execute(IUnitOfWork unitOfWork, GetInvoiceCollectionParameter parameter, GetInvoiceCollectionResult result)
        {
            if (!result.IsRealTime)
            {
                return this.NextHandler.Execute(unitOfWork, parameter, result);
            }

            // A null data set stops the whole chain with an exception rather than an error result.
            if (result.RealTimeDataSet == null)
            {
                throw new ArgumentNullException("RealTimeDataSet");
            }

            var invoiceHistoryCollection = new List<InvoiceHistory>();

            // The table is matched by a case-insensitive substring of its name. Because
            // "InvoiceHistoryLine" also contains "InvoiceHistory", line tables are excluded.
            var invoiceHistoryTable = result.RealTimeDataSet.Tables.Cast<DataTable>().FirstOrDefault(table => table.TableName.ContainsIgnoreCase("InvoiceHistory") && !table.TableName.ContainsIgnoreCase("InvoiceHistoryLine"));
            if (invoiceHistoryTable == null)
            {
                // A missing header table is treated as no invoices: the empty queryable lets the
                // remaining steps run and produce an empty list.
                result.InvoicesQuery = invoiceHistoryCollection.AsQueryable();
                return this.NextHandler.Execute(unitOfWork, parameter, result);
            }

            var invoiceHistoryLineTable = result.RealTimeDataSet.Tables.Cast<DataTable>().FirstOrDefault(table => table.TableName.ContainsIgnoreCase("InvoiceHistoryLine"));
            // Lines are matched to their invoice by number when both tables carry one.
            var matchByNumber = invoiceHistoryLineTable != null && invoiceHistoryLineTable.Columns.Contains("InvoiceNumber") && invoiceHistoryTable.Columns.Contains("InvoiceNumber");

            foreach (DataRow row in invoiceHistoryTable.Rows)
            {
                var invoiceHistory = new InvoiceHistory();
                ObjectHelper.CopyDataRowToObject(row, invoiceHistory);
                invoiceHistoryCollection.Add(invoiceHistory);

                if (invoiceHistoryLineTable != null)
                {
                    // Each header row scans all line rows, so the work grows with headers times
                    // lines. When matchByNumber is false, every line row is copied onto every
                    // invoice; with 2 header rows and 3 line rows, each invoice gets 3 lines.
                    foreach (DataRow detailRow in invoiceHistoryLineTable.Rows)
                    {
                        // Numbers are compared as ordinal, case-sensitive strings after
                        // Convert.ToString, which turns DBNull into an empty string, so two rows
                        // that both lack a number match each other.
                        if (matchByNumber && !string.Equals(Convert.ToString(detailRow["InvoiceNumber"]), Convert.ToString(row["InvoiceNumber"]), StringComparison.Ordinal))
                        {
                            continue;
                        }

                        var invoiceHistoryLine = new InvoiceHistoryLine();
                        ObjectHelper.CopyDataRowToObject(detailRow, invoiceHistoryLine);
                        invoiceHistory.InvoiceHistoryLines.Add(invoiceHistoryLine);
                    }
                }
            }

            result.InvoicesQuery = invoiceHistoryCollection.AsQueryable();
            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
