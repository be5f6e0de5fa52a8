/*
 * Chooses the currency for a customer order built from a PunchOut order request. Item currency
 * codes are grouped, and the most frequent code that exists in the Currency repository wins. If no
 * code resolves, or none is given, SetDefaultCurrency keeps the order's existing currency or falls
 * back to the website default and then the system default. Each decision is logged against the
 * request through the message logger.
 */
using System;
using System.Linq;

using Jalnotec.Data.Entities;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using JalnoTec.PunchOut.HttpHandlers.Interfaces;

using Jalnotec.Punchout.HttpHandlers.Interfaces;

namespace JalnoTec.PunchOut.HttpHandlers
{
	public class PunchOutCurrencyResolver : IPunchOutCurrencyResolver, IDependency
	{
	    protected readonly IPunchOutOrderRequestMessageLogger PunchOutOrderRequestMessageLogger;

        protected IUnitOfWork UnitOfWork { get; set; }

		public PunchOutCurrencyResolver(IUnitOfWork unitOfWork, IPunchOutOrderRequestMessageLogger punchOutOrderRequestMessageLogger)
		{
			UnitOfWork = unitOfWork;
		    PunchOutOrderRequestMessageLogger = punchOutOrderRequestMessageLogger;
		}

		public virtual void ResolveCurrency(PunchOutOrderRequest punchOutOrderRequest, CustomerOrder customerOrder)
        {
	        // Blank or whitespace-only codes are dropped, then groups are ranked by item count,
	        // largest first: items USD, USD, EUR give USD (2) before EUR (1). The query is
	        // deferred, so Any and FirstOrDefault each enumerate it again.
	        var unitOfPriceCurrencies = 
		        from io in punchOutOrderRequest.PunchOutOrderRequestItemsOut
		        where !(io.UnitPriceCurrency.Trim() == "")
		        group io by io.UnitPriceCurrency
		        into g 
		        orderby g.Count() descending
				select g; 

	        if (unitOfPriceCurrencies.Any())
	        {
		        // Walks the ranked groups and takes the first code the repository knows, so EUR
		        // wins if USD is not found.
		        var currencyCodeGroup =
			        unitOfPriceCurrencies.FirstOrDefault(g => (UnitOfWork.GetRepository<Currency>().GetByNaturalKey(g.Key)) != null);

		        if (currencyCodeGroup != null)
		        {
			        var currency = UnitOfWork.GetRepository<Currency>().GetByNaturalKey(currencyCodeGroup.Key);

			        // If the order already uses the chosen currency, nothing changes and no
			        // message is logged.
			        if (customerOrder.Currency != null && customerOrder.Currency.Id == currency.Id)
				        return;
					
			        // An order without a currency logs an empty old code, as in "changed from  to
			        // USD".
			        var ocode = customerOrder.Currency == null ? string.Empty : customerOrder.Currency.CurrencyCode;
			        var newCode = currency.CurrencyCode;
			        var codeChangeMessage = $"Currency has been changed from {ocode} to {newCode}";
			        PunchOutOrderRequestMessageLogger.AddPunchOutOrderRequestMessage(punchOutOrderRequest, PunchOutOrderRequestMessageType.Information, codeChangeMessage);

					customerOrder.Currency = currency;
		        }
		        else
		        {
			        SetDefaultCurrency(punchOutOrderRequest, customerOrder);
		        }
	        }
	        else
	        {
		        PunchOutOrderRequestMessageLogger.AddPunchOutOrderRequestMessage(punchOutOrderRequest, PunchOutOrderRequestMessageType.Error, "Currency not found in request.");
		        SetDefaultCurrency(punchOutOrderRequest, customerOrder);
	        }
        }

        protected virtual void SetDefaultCurrency(PunchOutOrderRequest punchOutOrderRequest, CustomerOrder customerOrder)
        {
			// An order that already has a currency keeps it, and no website or system default is
			// looked up.
			if (customerOrder.Currency != null)
			{
				PunchOutOrderRequestMessageLogger.AddPunchOutOrderRequestMessage(punchOutOrderRequest, PunchOutOrderRequestMessageType.Information, "Using the original currency set to the customer order.");
				return;
			}

	        var currency = Currency.GetWebSiteDefaultCurrency(customerOrder.WebSite);

	        if (currency == null)
	        {
		        currency = Currency.GetSystemDefaultCurrency();
		        PunchOutOrderRequestMessageLogger.AddPunchOutOrderRequestMessage(punchOutOrderRequest, PunchOutOrderRequestMessageType.Information, "Using application default currency.");
	        }
		        else
	        {
                PunchOutOrderRequestMessageLogger.AddPunchOutOrderRequestMessage(punchOutOrderRequest, PunchOutOrderRequestMessageType.Information, "Using website default currency.");
            }

	        // When both defaults are null the order's currency stays null, and the check below
	        // logs an error.
	        if (currency != null)
			{
                customerOrder.Currency = currency;
			}

		    if (currency == null) // there is no website and no application currency set up
	        {
	            PunchOutOrderRequestMessageLogger.AddPunchOutOrderRequestMessage(punchOutOrderRequest, PunchOutOrderRequestMessageType.Error, "Order currency is not set.");
            }

        }

    }
}
