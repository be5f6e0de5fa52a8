/*
 * Loads a stored invoice for the current bill-to customer, unless the result is flagged real-time,
 * and then passes control to the next handler. Execute drives the flow: GetInvoiceHistory fetches
 * the invoice with its lines, and GetProductDtos pairs each line with catalog product data. It
 * then looks up the invoice's currency. A missing invoice ends the chain with a NotFound error
 * result.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Jalnotec.Catalog.Services;
using Jalnotec.Catalog.Services.Dtos;
using Jalnotec.Catalog.Services.Parameters;
using Jalnotec.Catalog.Services.Results;
using Jalnotec.Core.Context;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Providers;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Extensions;
using Jalnotec.Invoice.Services.Parameters;
using Jalnotec.Invoice.Services.Results;

namespace Jalnotec.Invoice.Services.Handlers
{
	[DependencyName("GetStoredInvoiceHandler")]
	public class GetStoredInvoiceHandler : HandlerBase<GetInvoiceParameter, GetInvoiceResult>
	{
		/// <summary>
		/// Lazy, so the product service is resolved only inside GetProductDtos, which runs only
		/// when invoice lines are requested.
		/// </summary>
		protected readonly Lazy<IProductService> ProductService;

		public GetStoredInvoiceHandler(Lazy<IProductService> productService)
		{
			this.ProductService = productService;
		}

		public override int Order
		{
			get
			{
				return 550;
			}
		}

		public override GetInvoiceResult Execute(IUnitOfWork unitOfWork, GetInvoiceParameter parameter, GetInvoiceResult result)
		{
			// A real-time result skips the database lookup entirely and goes straight to the next
			// handler.
			if (result.IsRealTime)
			{
				return this.NextHandler.Execute(unitOfWork, parameter, result);
			}
			InvoiceHistory invoiceHistory = this.GetInvoiceHistory(unitOfWork, SiteContext.Current.BillTo, parameter);
			if (invoiceHistory == null)
			{
				// Returns an error result without calling NextHandler, so the rest of the chain
				// does not run.
				return this.CreateErrorServiceResult<GetInvoiceResult>(result, SubCode.NotFound, MessageProvider.Current.InvoiceHistory_Not_Found);
			}
			result.InvoiceHistory = invoiceHistory;
			result.MicroSite = SiteContext.Current.Microsite;
			if (parameter.GetInvoiceLines)
			{
				// Each line gets one result entry, with a null ProductDto when no product matches
				// its ERP number.
				foreach (KeyValuePair<InvoiceHistoryLine, ProductDto> keyValuePair in this.GetProductDtos(invoiceHistory.InvoiceHistoryLines.ToList<InvoiceHistoryLine>()))
				{
					result.GetInvoiceLineResults.Add(new GetInvoiceLineResult()
					{
						InvoiceHistoryLine = keyValuePair.Key,
						ProductDto = keyValuePair.Value
					});
				}
			}
			// Currency stays null when no row has the invoice's CurrencyCode.
			result.Currency = unitOfWork.GetRepository<Currency>().GetTable().FirstOrDefault<Currency>((System.Linq.Expressions.Expression<Func<Currency, bool>>)(x => x.CurrencyCode == invoiceHistory.CurrencyCode));
			return this.NextHandler.Execute(unitOfWork, parameter, result);
		}

		protected virtual InvoiceHistory GetInvoiceHistory(IUnitOfWork unitOfWork, Customer customer, GetInvoiceParameter parameter)
		{
			// Matches both invoice number and customer number ignoring case, and uses Expand to
			// load the lines with the invoice so Execute can enumerate them. Returns null when
			// nothing matches.
			return unitOfWork.GetRepository<InvoiceHistory>().GetTable().Expand<InvoiceHistory, ICollection<InvoiceHistoryLine>>((System.Linq.Expressions.Expression<Func<InvoiceHistory, ICollection<InvoiceHistoryLine>>>)(m => m.InvoiceHistoryLines)).FirstOrDefault<InvoiceHistory>((System.Linq.Expressions.Expression<Func<InvoiceHistory, bool>>)(o => o.InvoiceNumber.Equals(parameter.InvoiceNumber, StringComparison.OrdinalIgnoreCase) && o.CustomerNumber.Equals(customer.CustomerNumber, StringComparison.OrdinalIgnoreCase)));
		}

		protected virtual Dictionary<InvoiceHistoryLine, ProductDto> GetProductDtos(IList<InvoiceHistoryLine> invoiceHistoryLines)
		{
			Dictionary<InvoiceHistoryLine, ProductDto> dictionary1 = new Dictionary<InvoiceHistoryLine, ProductDto>();
			// Blank ERP numbers are left out of the single product query but still get a null
			// entry in the loop below.
			List<string> list = invoiceHistoryLines.Where<InvoiceHistoryLine>((Func<InvoiceHistoryLine, bool>)(i => !i.ProductErpNumber.IsBlank())).Select<InvoiceHistoryLine, string>((Func<InvoiceHistoryLine, string>)(i => i.ProductErpNumber)).ToList<string>();
			IProductService productService = this.ProductService.Value;
			GetProductCollectionParameter collectionParameter = new GetProductCollectionParameter();
			collectionParameter.ErpNumbers = (ICollection<string>)list;
			collectionParameter.GetPrices = false;
			GetProductCollectionResult productCollection = productService.GetProductCollection(collectionParameter);
			foreach (InvoiceHistoryLine key in (IEnumerable<InvoiceHistoryLine>)invoiceHistoryLines)
			{
				// For example, a line with " ab1 " maps to the product whose ERPNumber trims to
				// "AB1", and a line with a blank number maps to null.
				if (key.ProductErpNumber.IsBlank())
					dictionary1.Add(key, (ProductDto)null);
				else if (productCollection.ProductDtos == null)
				{
					dictionary1.Add(key, (ProductDto)null);
				}
				else
				{
					InvoiceHistoryLine line = key;
					ProductDto productDto = productCollection.ProductDtos.FirstOrDefault<ProductDto>((Func<ProductDto, bool>)(p => p.ERPNumber.SafeTrim().EqualsIgnoreCase(line.ProductErpNumber.SafeTrim())));
					if (productDto != null)
					{
						dictionary1.Add(key, productDto);
					}
					else
					{
						dictionary1.Add(key, (ProductDto)null);
					}
				}
			}
			return dictionary1;
		}
	}
}
