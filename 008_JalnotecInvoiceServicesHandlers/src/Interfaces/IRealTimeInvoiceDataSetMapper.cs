/*
 * Same signature as the collection contract; RealTimeInvoiceDataSetMapper implements it and
 * attaches all line rows to each invoice.
 */
using System.Collections.Generic;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Data.Entities;

namespace Jalnotec.Invoice.Services.Handlers.Interfaces
{
	public interface IRealTimeInvoiceDataSetMapper
	{
		IList<InvoiceHistory> MapDataSetToInvoiceCollection(string invoiceCollectionData);
	}
}
