/*
 * Checks a punchout order request against the customer order built from it, and each incoming item
 * against its order line, recording findings through the message logger. Most header checks only
 * log Info messages. The ship via and required-field checks log an Error and throw
 * ArgumentException. The item checks only log Info or Warn messages and then save the unit of
 * work. ValidateUnitOfMeasure is called on its own and returns the unit of measure the line should
 * use, falling back to a synonym when the product does not know the one given.
 */
namespace Jalnotec.PunchOut.HttpHandlers
{
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using System.Reflection;
	using Jalnotec.Core.Interfaces.Data;
	using Jalnotec.Core.Interfaces.Dependency;
	using Jalnotec.Core.Plugins.EntityUtilities;
	using Jalnotec.Core.Plugins.Search;
	using Jalnotec.Core.SystemSetting.Groups.OrderManagement;
	using Jalnotec.Data.Entities;
	using Jalnotec.PunchOut.HttpHandlers.Interfaces;
	using Jalnotec.Punchout.HttpHandlers.Interfaces;
	using Jalnotec.Punchout.Enums;

	public class PunchOutOrderRequestDataValidator : IPunchOutOrderRequestDataValidator, IDependency
	{
		protected readonly IArgumentContract ArgumentContract;
		protected readonly IUnitOfWork UnitOfWork;
		protected readonly IPunchOutUomSynonymProvider SynonymProvider;
		protected readonly IProductUtilities ProductUtilities;
		protected readonly IProductSearchProvider ProductSearchProvider;
		protected readonly IPunchOutOrderRequestMessageLogger PunchOutOrderRequestMessageLogger;
		protected readonly PunchoutSettings PunchoutSettings;
		
		public PunchOutOrderRequestDataValidator(
			IArgumentContract argumentContract,
			IUnitOfWorkFactory unitOfWorkFactory,
			IPunchOutUomSynonymProvider synonymProvider,
			IProductUtilities productUtilities,
			IProductSearchProvider productSearchProvider,
			IPunchOutOrderRequestMessageLogger punchOutOrderRequestMessageLogger,
			PunchoutSettings punchoutSettings)
		{
			this.ArgumentContract = argumentContract;

			this.ArgumentContract.AssertNotNull(unitOfWorkFactory, "unitOfWorkFactory")
				.AssertNotNull(synonymProvider, "synonymProvider")
				.AssertNotNull(productUtilities, "productUtilities")
				.AssertNotNull(productSearchProvider, "productSearchProvider");

			this.UnitOfWork = unitOfWorkFactory.GetUnitOfWork();
			this.SynonymProvider = synonymProvider;
			this.ProductUtilities = productUtilities;
			this.ProductSearchProvider = productSearchProvider;
			this.PunchOutOrderRequestMessageLogger = punchOutOrderRequestMessageLogger;
			this.PunchoutSettings = punchoutSettings;
		}

		public virtual void Validate(PunchOutOrderRequest punchOutOrderRequest, CustomerOrder customerOrder)
		{
			// Order matters: the two throwing checks run last, so the informational messages above
			// are logged first, and a missing ship via throws before the required fields are
			// checked.
			this.ValidatePo(punchOutOrderRequest, customerOrder);
			this.ValidateDirectOrder(punchOutOrderRequest, customerOrder);
			this.ValidateCurrency(punchOutOrderRequest, customerOrder);
			this.ValidateShipVia(punchOutOrderRequest, customerOrder);
			this.ValidateRequiredFields(punchOutOrderRequest, customerOrder);
		}

		public virtual void Validate(PunchOutOrderRequestItemOut punchOutOrderRequestItemOut, OrderLine orderLine, PunchOutProductFinderResult productFinderResult)
		{
			this.ValidateProductPrice(punchOutOrderRequestItemOut, orderLine, productFinderResult);
			this.ValidateActiveProduct(punchOutOrderRequestItemOut, orderLine, productFinderResult);
			this.ValidateProductRestriction(punchOutOrderRequestItemOut, orderLine, productFinderResult);
			this.ValidateCurrency(punchOutOrderRequestItemOut, orderLine);

			// The checks above only add log messages; Save then commits whatever is pending on the
			// unit of work taken in the constructor.
			this.UnitOfWork.Save();
		}

		public virtual string ValidateUnitOfMeasure(PunchOutOrderRequestItemOut punchOutOrderRequestItemOut, OrderLine orderLine, PunchOutProductFinderResult productFinderResult)
		{
			// A blank unit of measure is not rejected; it is warned about and returned unchanged.
			if (punchOutOrderRequestItemOut.UnitOfMeasure.IsBlank())
			{
				this.PunchOutOrderRequestMessageLogger.AddPunchOutOrderRequestItemOutMessage(punchOutOrderRequestItemOut, PunchOutOrderRequestMessageType.Warn, "Unit of measure not provided in request.");
				return punchOutOrderRequestItemOut.UnitOfMeasure;
			}

			// Accepted when it matches the product's own unit or any of its alternate units,
			// ignoring case, so "ea" matches "EA"; the request's spelling is returned, not the
			// product's.
			if (punchOutOrderRequestItemOut.UnitOfMeasure.Equals(orderLine.Product.UnitOfMeasure, StringComparison.OrdinalIgnoreCase) || orderLine.Product.ProductUnitOfMeasures.Any(uom => uom.UnitOfMeasure.Equals(punchOutOrderRequestItemOut.UnitOfMeasure, StringComparison.OrdinalIgnoreCase)))
			{
				return punchOutOrderRequestItemOut.UnitOfMeasure;
			}

			this.PunchOutOrderRequestMessageLogger.AddPunchOutOrderRequestItemOutMessage(punchOutOrderRequestItemOut, PunchOutOrderRequestMessageType.Warn, string.Format("The provided unit of measure {0} does not exist for product {1}", punchOutOrderRequestItemOut.UnitOfMeasure, orderLine.Product.ErpNumber));

			// Reached only when there is no direct match; a non-null synonym replaces the value,
			// e.g. an unknown unit mapped to the synonym the provider returns.
			var uomResult = this.SynonymProvider.GetUomSynonym(punchOutOrderRequestItemOut.UnitOfMeasure);
			if (uomResult != null)
			{
				this.PunchOutOrderRequestMessageLogger.AddPunchOutOrderRequestItemOutMessage(punchOutOrderRequestItemOut, PunchOutOrderRequestMessageType.Info, string.Format("The provided unit of measure {0} has been replaced with synonym unit of measure {1}", punchOutOrderRequestItemOut.UnitOfMeasure, uomResult));
				return uomResult;
			}

			// With no synonym either, the unmatched value is returned as given, with a second
			// warning.
			this.PunchOutOrderRequestMessageLogger.AddPunchOutOrderRequestItemOutMessage(punchOutOrderRequestItemOut, PunchOutOrderRequestMessageType.Warn, "Order line unit of measure is not set.");
			return punchOutOrderRequestItemOut.UnitOfMeasure;
		}

		protected virtual void ValidateRequiredFields(PunchOutOrderRequest punchOutOrderRequest, CustomerOrder customerOrder)
		{
			var missingRequiredFields = new List<string>();

			// The setting is a comma-separated list of names; empty entries are dropped, so
			// "CustomerPO,, Notes" yields two names, trimmed.
			var requiredFields = this.PunchoutSettings.OrderRequiredFields.Split(new[] { "," }, StringSplitOptions.RemoveEmptyEntries).Select(o => o.Trim());

			foreach (var requiredField in requiredFields)
			{
				// The lookup ignores case and covers public instance properties only, so
				// "customerpo" finds CustomerPO.
				PropertyInfo propertyInfo = typeof(CustomerOrder).GetProperty(requiredField, BindingFlags.Instance | BindingFlags.Public | BindingFlags.IgnoreCase);

				// Property is a core field.
				if (propertyInfo != null)
				{
					// Only null counts as missing: an empty string, or a non-nullable value type,
					// always passes.
					if (propertyInfo.GetValue(customerOrder) == null)
					{
						missingRequiredFields.Add(requiredField);
					}
				}
				else
				{
					// Property is a custom property.
					var customProperty = customerOrder.CustomProperties.FirstOrDefault(o => o.Name.EqualsIgnoreCase(requiredField));
					// A custom property is missing when no property has that name (compared
					// ignoring case) or when the first one found has a null value.
					if (customProperty == null || customProperty.Value == null)
					{
						missingRequiredFields.Add(requiredField);
					}
				}
			}

			if (missingRequiredFields.Any())
			{
				// Every missing name is reported in one message, joined by commas, e.g.
				// "CustomerPO,Notes", and then thrown as an error.
				var errorMessage = String.Format("The following customer order properties were either not found or were not properly set: {0}", String.Join(",", missingRequiredFields));
				this.PunchOutOrderRequestMessageLogger.AddPunchOutOrderRequestMessage(punchOutOrderRequest, PunchOutOrderRequestMessageType.Error, errorMessage);
				throw new ArgumentException(errorMessage);
			}
		}

		protected virtual void ValidatePo(PunchOutOrderRequest punchOutOrderRequest, CustomerOrder customerOrder)
		{
			if (string.IsNullOrEmpty(customerOrder.CustomerPO))
			{
				// Informational only; an order without a PO number still goes ahead.
				this.PunchOutOrderRequestMessageLogger.AddPunchOutOrderRequestMessage(punchOutOrderRequest, PunchOutOrderRequestMessageType.Info, "Customer PO number is not set.");
			}
		}

		protected virtual void ValidateDirectOrder(PunchOutOrderRequest punchOutOrderRequest, CustomerOrder customerOrder)
		{
			if (punchOutOrderRequest.PunchOutSession == null)
			{
				// A request with no punchout session attached is treated as an order placed
				// directly.
				this.PunchOutOrderRequestMessageLogger.AddPunchOutOrderRequestMessage(punchOutOrderRequest, PunchOutOrderRequestMessageType.Info, "Customer order was placed directly versus being created in the Commerce application.");
			}
		}

		protected virtual void ValidateCurrency(PunchOutOrderRequest punchOutOrderRequest, CustomerOrder customerOrder)
		{
			// Check for different currencies.
			if (punchOutOrderRequest.PunchOutOrderRequestItemOuts.Select(i => i.UnitPriceCurrency).Distinct().Count() > 1)
			{
				// The message lists every line, not only the ones that differ, e.g. "Line
				// Number:1:USD,Line Number:2:EUR," with a trailing comma; Distinct compares
				// exactly, so "USD" and "USD " count as two currencies.
				string message = "Found more than 1 currency in requst: " + punchOutOrderRequest
					.PunchOutOrderRequestItemOuts
					.Aggregate(
						string.Empty,
						(current, punchOutOrderRequestItemOut) => current + "Line Number:" + punchOutOrderRequestItemOut.LineNumber + ":" + punchOutOrderRequestItemOut.UnitPriceCurrency + ",");

				this.PunchOutOrderRequestMessageLogger.AddPunchOutOrderRequestMessage(punchOutOrderRequest, PunchOutOrderRequestMessageType.Info, message);
			}

			// Log a message if all incoming currencies don't match the customer order currency.
			if (punchOutOrderRequest.PunchOutOrderRequestItemOuts.All(l => l.UnitPriceCurrency != customerOrder.Currency.CurrencyCode))
			{
				// All is true for an empty item list, so a request with no items also logs this;
				// unlike the line-level check, the codes are not trimmed here.
				this.PunchOutOrderRequestMessageLogger.AddPunchOutOrderRequestMessage(punchOutOrderRequest, PunchOutOrderRequestMessageType.Info, "Replacing order line currencies with the customer order currency");
			}
		}

		protected virtual void ValidateShipVia(PunchOutOrderRequest punchOutOrderRequest, CustomerOrder customerOrder)
		{
			// Validate that ship via is present.
			if (customerOrder.ShipVia == null && customerOrder.ShipViaId == null)
			{
				// The check fails only when both the navigation property and the id are null;
				// either one alone is enough to pass.
				this.PunchOutOrderRequestMessageLogger.AddPunchOutOrderRequestMessage(punchOutOrderRequest, PunchOutOrderRequestMessageType.Error, "Ship via is not set.");
				throw new ArgumentException("Ship via is required for customer order.");
			}
		}

		protected virtual void ValidateProductPrice(PunchOutOrderRequestItemOut punchOutOrderRequestItemOut, OrderLine orderLine, PunchOutProductFinderResult productFinderResult)
		{
			// A zero or negative net price is warned about, but the line is kept.
			if (orderLine.UnitNetPrice > decimal.Zero)
			{
				return;
			}

			this.PunchOutOrderRequestMessageLogger.AddPunchOutOrderRequestItemOutMessage(punchOutOrderRequestItemOut, PunchOutOrderRequestMessageType.Warn, "Product price is 0.");
		}

		protected virtual void ValidateActiveProduct(PunchOutOrderRequestItemOut punchOutOrderRequestItemOut, OrderLine orderLine, PunchOutProductFinderResult productFinderResult)
		{
			// Inactive products are warned about but not removed.
			if (this.ProductUtilities.IsActive(orderLine.Product))
			{
				return;
			}

			this.PunchOutOrderRequestMessageLogger.AddPunchOutOrderRequestItemOutMessage(punchOutOrderRequestItemOut, PunchOutOrderRequestMessageType.Warn, string.Format("Product {0} is not active.", orderLine.Product.ErpNumber));
		}

		protected virtual void ValidateProductRestriction(PunchOutOrderRequestItemOut punchOutOrderRequestItemOut, OrderLine orderLine, PunchOutProductFinderResult productFinderResult)
		{
			// Visibility is checked by product id with null passed as the second argument; a
			// product that is not visible produces only a warning.
			if (this.ProductSearchProvider.IsProductVisible(orderLine.Product.Id, null))
			{
				return;
			}

			this.PunchOutOrderRequestMessageLogger.AddPunchOutOrderRequestItemOutMessage(punchOutOrderRequestItemOut, PunchOutOrderRequestMessageType.Warn, string.Format("Product {0} is not visible.", orderLine.Product.ErpNumber));
		}

		public virtual void ValidateCurrency(PunchOutOrderRequestItemOut punchOutOrderRequestItemOut, OrderLine orderLine)
		{
			// The incoming code is trimmed, then compared exactly with the order's currency, so
			// "USD " matches "USD" but "usd" does not.
			if (punchOutOrderRequestItemOut.UnitPriceCurrency.Trim() != orderLine.CustomerOrder.Currency.CurrencyCode)
			{
				var message = string.Format("Replacing order line currency {0} with customer order currency {1}.", punchOutOrderRequestItemOut.UnitPriceCurrency, orderLine.CustomerOrder.Currency.CurrencyCode);
				this.PunchOutOrderRequestMessageLogger.AddPunchOutOrderRequestItemOutMessage(punchOutOrderRequestItemOut, PunchOutOrderRequestMessageType.Info, message);
			}
		}
	}
}
