/*
 * Chooses a currency for a customer order from the unit-price currency codes on a punchout order
 * request's item-outs, and logs each decision as a message on the request. Codes are ranked by how
 * many item-outs use them, and the first code that the currency repository knows wins. When no
 * code is present or none resolves, SetDefaultCurrency keeps the order's existing currency or
 * falls back to the website default and then to the application default.
 */
using System.Linq;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Repositories.Interfaces;
using Jalnotec.PunchOut.HttpHandlers.Interfaces;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Punchout.Enums;
using Jalnotec.Punchout.HttpHandlers.Interfaces;

namespace Jalnotec.PunchOut.HttpHandlers
{
	public class PunchOutCurrencyResolver : IPunchOutCurrencyResolver, IDependency
	{
		protected IUnitOfWork UnitOfWork { get; set; }
		protected readonly IPunchOutOrderRequestMessageLogger PunchOutOrderRequestMessageLogger;

		public PunchOutCurrencyResolver(IUnitOfWorkFactory unitOfWorkFactoy, IPunchOutOrderRequestMessageLogger punchOutOrderRequestMessageLogger)
		{
			UnitOfWork = unitOfWorkFactoy.GetUnitOfWork();
			PunchOutOrderRequestMessageLogger = punchOutOrderRequestMessageLogger;
		}

		public virtual void ResolveCurrency(PunchOutOrderRequest punchOutOrderRequest, CustomerOrder customerOrder)
		{
			// Blank codes are dropped and the rest are grouped and ranked by count. For example,
			// items in USD, USD and EUR give USD (2) followed by EUR (1).
			var currencyCodeGroups = punchOutOrderRequest.PunchOutOrderRequestItemOuts
				.Where(io => io.UnitPriceCurrency.Trim() != string.Empty)
				.GroupBy(io => io.UnitPriceCurrency)
				.OrderByDescending(g => g.Count());

			if (!currencyCodeGroups.Any())
			{
				PunchOutOrderRequestMessageLogger.AddPunchOutOrderRequestMessage(punchOutOrderRequest, PunchOutOrderRequestMessageType.Warn,"Currency not found in request.");
				SetDefaultCurrency(punchOutOrderRequest, customerOrder);
				return;
			}

			Currency requestCurrency = null;

			// If the most common code is unknown to the repository, the next most frequent code is
			// tried. requestCurrency stays null only when none of the codes match.
			foreach (var groupCurrencyCode in currencyCodeGroups)
			{
				requestCurrency = UnitOfWork.GetRepository<Currency>().GetByNaturalKey(groupCurrencyCode.Key);
				if (requestCurrency != null)
				{
					break;
				}
			}

			if (requestCurrency != null)
			{
				// When the order already has this currency, nothing changes and nothing is logged.
				if (customerOrder.Currency != null && customerOrder.Currency.Id == requestCurrency.Id)
				{
					return;
				}

				var currentOrderCode = customerOrder.Currency == null ? string.Empty : customerOrder.Currency.CurrencyCode;
				var logMessage = $"Currency has been changed from {currentOrderCode} to {requestCurrency.CurrencyCode}";
				PunchOutOrderRequestMessageLogger.AddPunchOutOrderRequestMessage(punchOutOrderRequest, PunchOutOrderRequestMessageType.Info, logMessage);
				customerOrder.Currency = requestCurrency;
				return;
			}

			SetDefaultCurrency(punchOutOrderRequest, customerOrder);
		}

		/// <summary>
		/// Runs when no usable code was found. An order that already has a currency keeps it, and
		/// only an order without one gets a default.
		/// </summary>
		protected virtual void SetDefaultCurrency(PunchOutOrderRequest punchOutOrderRequest, CustomerOrder customerOrder)
		{
			if (customerOrder.Currency != null)
			{
				PunchOutOrderRequestMessageLogger.AddPunchOutOrderRequestMessage(punchOutOrderRequest, PunchOutOrderRequestMessageType.Info, "Using the original currency set to the customer order.");
				return;
			}

			// The website default is tried first. The parameterless GetDefault supplies the
			// application-wide default when the website has none.
			var defaultCurrency = UnitOfWork.GetTypedRepository<ICurrencyRepository>().GetDefault(customerOrder.WebsiteId);
			if (defaultCurrency == null)
			{
				defaultCurrency = UnitOfWork.GetTypedRepository<ICurrencyRepository>().GetDefault();
				PunchOutOrderRequestMessageLogger.AddPunchOutOrderRequestMessage(punchOutOrderRequest, PunchOutOrderRequestMessageType.Info, "Using application default currency.");
			}
			else
			{
				PunchOutOrderRequestMessageLogger.AddPunchOutOrderRequestMessage(punchOutOrderRequest, PunchOutOrderRequestMessageType.Info, "Using website default currency.");
			}

			if (defaultCurrency != null)
			{
				customerOrder.Currency = defaultCurrency;
			}

			// When neither default exists, the order's currency stays null and a warning records
			// this.
			if (defaultCurrency == null)
			{
				PunchOutOrderRequestMessageLogger.AddPunchOutOrderRequestMessage(punchOutOrderRequest, PunchOutOrderRequestMessageType.Warn, "Order currency is not set.");
			}
		}
	}
}
