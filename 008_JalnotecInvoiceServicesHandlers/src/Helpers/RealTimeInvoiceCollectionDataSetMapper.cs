/*
 * Parses an XML string into a DataSet and builds one InvoiceHistory per row of its InvoiceHistory
 * table by copying row columns onto entity properties. Each invoice gets a fresh list of line
 * entities built from the line table. Filtering by invoice number applies only when both tables
 * have an InvoiceNumber column; otherwise every invoice receives every line row.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Jalnotec.Common.Helpers;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Data.Entities;
using Jalnotec.Invoice.Services.Handlers.Interfaces;

namespace Jalnotec.Invoice.Services.Handlers.Helpers
{
	/// <summary>
	/// Turns real-time invoice XML into invoice records, each with lines taken from the
	/// "InvoiceHistoryLine" table (those of its own number, when both tables carry one).
	/// </summary>
	public class RealTimeInvoiceCollectionDataSetMapper : IRealTimeInvoiceCollectionDataSetMapper, IDependency
	{
		public virtual IList<InvoiceHistory> MapDataSetToInvoiceCollection(string invoiceCollectionData)
		{
			if (invoiceCollectionData == null)
				throw new ArgumentNullException("invoiceCollectionData");
			DataSet dataSet = XmlDatasetManager.ConvertXmlToDataset(invoiceCollectionData);
			List<InvoiceHistory> invoiceHistoryList = new List<InvoiceHistory>();
			// Input without an InvoiceHistory table gives an empty list, not null.
			if (!dataSet.Tables.Contains("InvoiceHistory"))
				return invoiceHistoryList;
			foreach (DataRow invoiceRow in dataSet.Tables["InvoiceHistory"].Rows)
			{
				InvoiceHistory invoiceHistory = new InvoiceHistory();
				ObjectHelper.CopyDataRowToObject(invoiceRow, invoiceHistory);
				if (dataSet.Tables.Contains("InvoiceHistoryLine"))
				{
					List<InvoiceHistoryLine> invoiceHistoryLineList = new List<InvoiceHistoryLine>();
					// Evaluated per invoice row; when either table lacks the column, no filtering
					// happens.
					bool matchByNumber = dataSet.Tables["InvoiceHistoryLine"].Columns.Contains("InvoiceNumber") && dataSet.Tables["InvoiceHistory"].Columns.Contains("InvoiceNumber");
					foreach (DataRow lineRow in dataSet.Tables["InvoiceHistoryLine"].Rows)
					{
						// Compared as strings, case-sensitively: invoice "A1" takes line rows with
						// "A1" but not those with "a1".
						if (matchByNumber && !string.Equals(Convert.ToString(lineRow["InvoiceNumber"]), Convert.ToString(invoiceRow["InvoiceNumber"]), StringComparison.Ordinal))
							continue;
						InvoiceHistoryLine invoiceHistoryLine = new InvoiceHistoryLine();
						ObjectHelper.CopyDataRowToObject(lineRow, invoiceHistoryLine);
						invoiceHistoryLineList.Add(invoiceHistoryLine);
					}
					// Without a line table, InvoiceHistoryLines keeps whatever value a new
					// InvoiceHistory starts with.
					invoiceHistory.InvoiceHistoryLines = new List<InvoiceHistoryLine>(invoiceHistoryLineList);
				}
				invoiceHistoryList.Add(invoiceHistory);
			}
			return invoiceHistoryList;
		}
	}
}
