/*
 * Builds the per-line results that a cart view shows, and recalculates a customer order's
 * shipping, tax, promotions and total. CreateGetCartLineResult merges an order line with its
 * product DTO. It works out the stock left after the quantities on every matching cart line,
 * copies break prices and quote status, and builds section options from the line's configuration.
 * RecalculateCart prices one line, then runs shipping and tax when enabled, then promotions, and
 * finally the order total. GetShippingCost picks one shipping option from the engine's results
 * through a fixed chain of fallbacks.
 */
namespace Jalnotec.Cart.Services.Handlers.Helpers
{
	using System;
	using System.Collections.Generic;
	using System.Data;
	using System.Linq;
	using System.Web;
	using Jalnotec.Cart.Services.Dtos;
	using Jalnotec.Cart.Services.Results;
	using Jalnotec.Catalog.Services;
	using Jalnotec.Catalog.Services.Dtos;
	using Jalnotec.Catalog.Services.Parameters;
	using Jalnotec.Catalog.Services.Results;
	using Jalnotec.Core.Context;
	using Jalnotec.Core.Interfaces.Data;
	using Jalnotec.Core.Plugins.EntityUtilities;
	using Jalnotec.Core.Plugins.Inventory;
	using Jalnotec.Core.Plugins.PromotionEngine;
	using Jalnotec.Core.Plugins.Shipping;
	using Jalnotec.Core.Plugins.Tax;
	using Jalnotec.Core.Services.Handlers;
	using Jalnotec.Core.SystemSetting.Groups.Catalog;
	using Jalnotec.Core.SystemSetting.Groups.OrderManagement;
	using Jalnotec.Data.Entities;
	using Jalnotec.Data.Extensions;
	using Jalnotec.Data.Repositories.Interfaces;

	/// <summary>
	/// Implements ICartHelper. Every public method is virtual, so a subclass can replace a single
	/// step, such as shipping selection, and keep the rest.
	/// </summary>
	public class CartHelper : ICartHelper
	{
		protected readonly ICustomerOrderUtilities CustomerOrderUtilities;
		/// <summary>
		/// These Lazy fields create the HTTP context, engines, inventory provider and product
		/// service only when a method first reads Value, so a call that never needs one never
		/// creates it.
		/// </summary>
		protected readonly Lazy<HttpContextBase> HttpContextBase;
		protected readonly Lazy<IInventoryProvider> InventoryProvider;
		protected readonly IOrderLineUtilities OrderLineUtilities;
		protected readonly Lazy<IProductService> ProductService;
		protected readonly Lazy<IPromotionEngine> PromotionEngine;
		protected readonly Lazy<IShippingEngine> ShippingEngine;
		protected readonly Lazy<ITaxEngine> TaxEngine;
		protected readonly InventorySettings InventorySettings;
		protected readonly CartSettings CartSettings;
		protected readonly IProductUtilities ProductUtilities;

		public CartHelper(
			Lazy<HttpContextBase> httpContextBase,
			Lazy<IProductService> productService,
			Lazy<ITaxEngine> taxEngine,
			Lazy<IPromotionEngine> promotionEngine,
			Lazy<IShippingEngine> shippingEngine,
			Lazy<IInventoryProvider> inventoryProvider,
			IOrderLineUtilities orderLineUtilities,
			ICustomerOrderUtilities customerOrderUtilities,
			InventorySettings inventorySettings,
			CartSettings cartSettings,
			IProductUtilities productUtilities)
		{
			this.HttpContextBase = httpContextBase;
			this.ProductService = productService;
			this.TaxEngine = taxEngine;
			this.PromotionEngine = promotionEngine;
			this.ShippingEngine = shippingEngine;
			this.InventoryProvider = inventoryProvider;
			this.OrderLineUtilities = orderLineUtilities;
			this.CustomerOrderUtilities = customerOrderUtilities;
			this.InventorySettings = inventorySettings;
			this.CartSettings = cartSettings;
			this.ProductUtilities = productUtilities;
		}
		
		/// <summary>
		/// Creates the get cart line result.
		/// </summary>
		/// <param name="orderLine">The order line.</param>
		/// <param name="productDto">The product dto.</param>
		/// <param name="orderLines">The order lines.</param>
		/// <param name="unitOfWork">The unit of work.</param>
		/// <returns></returns>
		public virtual GetCartLineResult CreateGetCartLineResult(OrderLine orderLine, ProductDto productDto, ICollection<OrderLine> orderLines, IUnitOfWork unitOfWork)
		{
			// The inventory fields below are filled even when productDto is null. Everything after
			// the null check is skipped in that case.
			var result = new GetCartLineResult { CartLine = orderLine, ProductDto = productDto };

			// && binds tighter than ||, so this reads (AllowBackOrder and not discontinued) or not
			// tracking inventory. In that case the stock check is skipped and QtyLeft is set to
			// -1.
			if (this.InventorySettings.AllowBackOrder && !orderLine.Product.IsDiscontinued || !orderLine.Product.TrackInventory)
			{
				result.QtyLeft = -1M;
			}
			else
			{
				// Lines are matched by ERP number ignoring case, not by product id. If orderLines
				// contains orderLine itself, its own quantity is counted too.
				var desiredOrderLines = orderLines.Where(o => o.Product.ErpNumber.EqualsIgnoreCase(orderLine.Product.ErpNumber));
				var qtyAlreadyOnCarts = 0M;
				foreach (var desiredOrderLine in desiredOrderLines)
				{
					// The unit match here uses ==, so it is case-sensitive, unlike the lookup
					// further down. When no unit matches, the ?. gives null and ?? falls back to
					// the raw QtyOrdered.
					var desiredProductUnitOfMeasure = desiredOrderLine.Product.ProductUnitOfMeasures.FirstOrDefault(o => o.UnitOfMeasure == desiredOrderLine.UnitOfMeasure);
					// This converts each line to base units. For example, 3 ordered of a unit with
					// QtyPerBaseUnitOfMeasure 12 adds 36.
					qtyAlreadyOnCarts += desiredProductUnitOfMeasure?.QtyPerBaseUnitOfMeasure * desiredOrderLine.QtyOrdered ?? desiredOrderLine.QtyOrdered;
				}

				// With 40 on hand and 36 on carts, QtyLeft is 4. With 30 on hand it is -6, which
				// flags insufficient inventory.
				result.QtyLeft = this.InventoryProvider.Value.GetQtyOnHand(orderLine.Product) - qtyAlreadyOnCarts;
				// This reads ProductDto before the null check below; a null productDto counts as
				// not quote-required. Quote-required products are never flagged
				// as short on stock.
				result.HasInsufficientInventory = result.QtyLeft < 0M && result.ProductDto?.QuoteRequired != true;
			}

			if (productDto == null)
			{
				return result;
			}

			// Break prices are copied only when the DTO has pricing. Otherwise BreakPrices is not
			// set here.
			if (productDto.Pricing != null)
			{
				result.BreakPrices = productDto.Pricing.UnitRegularBreakPrices;
			}

			this.MapConfigurationToSectionOptions(orderLine, result);
			HandlerBase.CopyCustomPropertiesToResult(orderLine, result, new List<string> { "Configuration" });

			// The product unit that matches the line's unit is found ignoring case. If none
			// matches, a base unit with factor 1 is built from the product's own unit. So a line
			// in an unknown unit reports QtyPerBaseUnitOfMeasure 1.
			var productUnitOfMeasureDto = productDto.ProductUnitOfMeasures
				.FirstOrDefault(u => u.UnitOfMeasure.EqualsIgnoreCase(orderLine.UnitOfMeasure)) ?? new ProductUnitOfMeasureDto { UnitOfMeasure = productDto.UnitOfMeasure, UnitOfMeasureDisplay = productDto.UnitOfMeasureDisplay, QtyPerBaseUnitOfMeasure = 1M };
			result.QtyPerBaseUnitOfMeasure = productUnitOfMeasureDto.QtyPerBaseUnitOfMeasure;

			if (productUnitOfMeasureDto.Availability != null)
			{
				// This writes into the productDto that was passed in, so the caller's DTO now
				// carries the availability of the line's unit.
				productDto.Availability = productUnitOfMeasureDto.Availability;
			}

			// Reads as (pricing present and on sale) or a promotion applied to the line. Either
			// one marks the line as discounted.
			result.IsDiscounted = productDto.Pricing != null && productDto.Pricing.IsOnSale || orderLine.PromotionResult != null;

			result.ExtendedUnitNetPrice = this.OrderLineUtilities.GetTotalNetPrice(result.CartLine);

			var germaneStatuses = new List<string> { "Cart", "Saved", "QuoteRequested", "AwaitingApproval", "QuoteCreated", "QuoteProposed", "Requisition" };
			// A quote-required product is shown as needing a quote only while the order's status
			// is one of these, compared ignoring case. For any other status, QuoteRequired is
			// false.
			result.QuoteRequired = productDto.QuoteRequired && germaneStatuses.Any(s => s.EqualsIgnoreCase(orderLine.CustomerOrder.Status));

			return result;
		}
		
		/// <summary>
		/// Maps the configuration to section options.
		/// </summary>
		/// <param name="orderLine">The order line.</param>
		/// <param name="cartLineResult">The cart line result.</param>
		public virtual void MapConfigurationToSectionOptions(OrderLine orderLine, GetCartLineResult cartLineResult)
		{
			// There are two sources. When the line has configuration values, options are built
			// from them and the method returns. Otherwise the configuration DataSet is used.
			if (orderLine.OrderLineConfigurationValues.Count > 0)
			{
				// The SMARTPART entry always comes first. It gets a fresh random Guid on each
				// call, so its id differs between calls.
				cartLineResult.SectionOptions.Add(new SectionOptionDto(Guid.NewGuid(), "SMARTPART", orderLine.SmartPart));
				// Only options flagged IncludeInLineDescription are included, and they are ordered
				// by Sequence.
				foreach (var configurationValue in orderLine.OrderLineConfigurationValues.Where(v => v.ConfigurationOption.IncludeInLineDescription).OrderBy(v => v.ConfigurationOption.Sequence))
				{
					var optionValue = configurationValue.OptionValue;

					// Display labels come from every condition, flattened in order, when the
					// option has conditions. Otherwise they come from the option's own
					// comma-separated list.
					var options = configurationValue.ConfigurationOption.ConfigurationOptionConditions.Any() ? configurationValue.ConfigurationOption.ConfigurationOptionConditions.SelectMany(c => c.SelectionListDisplays.Split(',')).ToList() : configurationValue.ConfigurationOption.SelectionListDisplays.Split(',').ToList();

					// reverse the replace values
					if (options.Count > 1)
					{
						var values = configurationValue.ConfigurationOption.ConfigurationOptionConditions.Any() ? configurationValue.ConfigurationOption.ConfigurationOptionConditions.SelectMany(c => c.SelectionListValues.Split(',')).ToList() : configurationValue.ConfigurationOption.SelectionListValues.Split(',').ToList();
						// The stored value is mapped back to its label by position. For example,
						// with values "R,G", labels "Red,Green" and stored "G", the index is 1,
						// giving "Green". With a single label, the raw value is kept.
						optionValue = options[values.IndexOf(configurationValue.OptionValue)];
					}

					// Hyphens in the option name become underscores, and the configuration value's
					// Id serves as the option id.
					cartLineResult.SectionOptions.Add(new SectionOptionDto(configurationValue.Id, configurationValue.ConfigurationOption.Name.Replace("-", "_"), optionValue));
				}

				return;
			}

			var dataSet = this.OrderLineUtilities.GetConfigDataSet(orderLine);
			// This needs a configured product and a SectionOption table. When both are present, it
			// replaces SectionOptions entirely.
			if (orderLine.Product.IsConfigured && dataSet != null && dataSet.Tables.Contains("SectionOption"))
			{
				// A fixed configuration keeps every row. Otherwise only rows whose Selected is
				// true are kept, with DBNull read as false. Rows are sorted by SortOrder, with
				// DBNull treated as 0.
				cartLineResult.SectionOptions = dataSet.Tables["SectionOption"].Rows
					.Cast<DataRow>()
					.Where(row => orderLine.Product.IsFixedConfiguration || Convert.ToBoolean(row["Selected"] == DBNull.Value ? false : row["Selected"]))
					.OrderBy(row => Convert.ToInt32(row["SortOrder"] == DBNull.Value ? 0 : row["SortOrder"]))
					.Select(row => new SectionOptionDto(new Guid(row["SectionOptionId"].ToString()), row["SectionName"].ToString(), row["Description"].ToString()))
					.ToList();
			}
		}
		
		/// <summary>
		/// Recalculates the cart.
		/// </summary>
		/// <param name="unitOfWork">The unit of work.</param>
		/// <param name="customerOrder">The customer order.</param>
		/// <param name="orderLine">The order line.</param>
		/// <param name="recalculateTaxAndShipping">if set to <c>true</c> [recalculate tax and shipping].</param>
		public virtual void RecalculateCart(IUnitOfWork unitOfWork, CustomerOrder customerOrder, OrderLine orderLine = null, bool recalculateTaxAndShipping = true)
		{
			// An order with no lines only gets its total recomputed. Shipping, tax and promotions
			// are not touched.
			if (customerOrder.OrderLines.Count == 0)
			{
				this.RecalculateOrderTotal(customerOrder);

				return;
			}

			if (orderLine != null)
			{
				// Only the line passed in is re-priced. Other lines keep their current prices.
				this.OrderLineUtilities.CalculatePrice(orderLine, false);
			}

			// Both the caller's flag and the ShowTaxAndShipping setting must be true. Shipping
			// runs before tax.
			if (recalculateTaxAndShipping && this.CartSettings.ShowTaxAndShipping)
			{
				this.RecalculateShipping(customerOrder);
				this.RecalculateTax(customerOrder, unitOfWork);
			}

			this.RecalculatePromotions(customerOrder);

			this.RecalculateOrderTotal(customerOrder);
		}
		
		/// <summary>
		/// Recalculates the promotions.
		/// </summary>
		/// <param name="customerOrder">The customer order.</param>
		public virtual void RecalculatePromotions(CustomerOrder customerOrder)
		{
			this.PromotionEngine.Value.ApplyPromotions(customerOrder);
		}
		
		/// <summary>
		/// Recalculates the shipping.
		/// </summary>
		/// <param name="customerOrder">The customer order.</param>
		/// <param name="shipViaId">The ship via id.</param>
		public virtual bool RecalculateShipping(CustomerOrder customerOrder, Guid? shipViaId = null)
		{
			// Handling is calculated before the shipping cost is chosen.
			this.CustomerOrderUtilities.CalculateHandling(customerOrder);

			var shippingCost = this.GetShippingCost(customerOrder, shipViaId);

			// When no shipping cost is found, ShipViaId is cleared, charges become 0 and the
			// method returns false.
			customerOrder.ShipViaId = shippingCost?.ShipVia.Id;
			customerOrder.ShippingCharges = shippingCost?.Cost ?? 0.0m;

			return shippingCost != null;
		}
		
		/// <summary>
		/// Gets the shipping cost.
		/// </summary>
		/// <param name="customerOrder">The customer order.</param>
		/// <param name="shipViaId">The ship via id.</param>
		/// <returns></returns>
		public virtual ShippingCost GetShippingCost(CustomerOrder customerOrder, Guid? shipViaId)
		{
			ShipVia shipVia;

			// The costs are fetched once, then searched in this order: the explicit id, the
			// order's ShipVia, the ship-to ship code, the customer ship code, a primary-carrier
			// default, any primary carrier, any default, and finally the first entry. An empty
			// list yields null.
			var shippingCosts = this.ShippingEngine.Value.ProcessShipping(customerOrder).ShippingCosts;

			// An explicit id gets no fallback. If it is absent from the costs, null is returned.
			if (shipViaId != null)
			{
				return shippingCosts.FirstOrDefault(s => s.ShipVia.Id.Equals(shipViaId.Value));
			}

			if (customerOrder.ShipVia != null)
			{
				var foundShippingCost = shippingCosts.FirstOrDefault(s => s.ShipVia.Id.Equals(customerOrder.ShipVia.Id));
				if (foundShippingCost != null)
				{
					return foundShippingCost;
				}
			}

			if (customerOrder.ShipTo?.ShipCode != null)
			{
				var foundShippingCost = shippingCosts.FirstOrDefault(s => s.ShipVia.ShipCode == customerOrder.ShipTo.ShipCode);
				if (foundShippingCost != null)
				{
					return foundShippingCost;
				}
			}

			if (customerOrder.Customer?.ShipCode != null)
			{
				var foundShippingCost = shippingCosts.FirstOrDefault(s => s.ShipVia.ShipCode == customerOrder.Customer.ShipCode);
				if (foundShippingCost != null)
				{
					return foundShippingCost;
				}
			}

			shipVia = shippingCosts.FirstOrDefault(s => s.ShipVia.Carrier.IsPrimaryCarrier && s.ShipVia.IsDefault)?.ShipVia;
			if (shipVia != null)
			{
				var foundShippingCost = shippingCosts.FirstOrDefault(s => s.ShipVia.Id.Equals(shipVia.Id));
				if (foundShippingCost != null)
				{
					return foundShippingCost;
				}
			}

			shipVia = shippingCosts.FirstOrDefault(s => s.ShipVia.Carrier.IsPrimaryCarrier)?.ShipVia;
			if (shipVia != null)
			{
				var foundShippingCost = shippingCosts.FirstOrDefault(s => s.ShipVia.Id.Equals(shipVia.Id));
				if (foundShippingCost != null)
				{
					return foundShippingCost;
				}
			}

			shipVia = shippingCosts.FirstOrDefault(s => s.ShipVia.IsDefault)?.ShipVia;
			if (shipVia != null)
			{
				var foundShippingCost = shippingCosts.FirstOrDefault(s => s.ShipVia.Id.Equals(shipVia.Id));
				if (foundShippingCost != null)
				{
					return foundShippingCost;
				}
			}

			return shippingCosts.FirstOrDefault();
		}
		
		/// <summary>
		/// Recalculates the tax.
		/// </summary>
		/// <param name="customerOrder">The customer order.</param>
		/// <param name="unitOfWork">The unit of work.</param>
		public virtual void RecalculateTax(CustomerOrder customerOrder, IUnitOfWork unitOfWork)
		{
			// Tax is skipped when there is no user profile, or when a guest's bill-to Address1 is
			// blank. In that case TaxAmount keeps its previous value.
			var isGuestWithEmptyBillTo = (SiteContext.Current.UserProfile != null && SiteContext.Current.UserProfile.IsGuest && SiteContext.Current.BillTo.Address1.IsBlank());
			if (SiteContext.Current.UserProfile == null || isGuestWithEmptyBillTo)
			{
				return;
			}

			// When only WebsiteId is set, the Website is loaded from the repository before
			// CalculateTax runs. If no website is found, the navigation stays null.
			if (customerOrder.WebsiteId != Guid.Empty && customerOrder.Website == null)
			{
				var website = unitOfWork.GetTypedRepository<IWebsiteRepository>().GetTable().FirstOrDefault(x => x.Id == customerOrder.WebsiteId);
				if (website != null)
				{
					customerOrder.Website = website;
				}
			}

			this.TaxEngine.Value.CalculateTax(customerOrder);
			// TaxAmount is read back from the order utilities after the tax engine has run.
			customerOrder.TaxAmount = this.CustomerOrderUtilities.GetTotalTax(customerOrder);
		}
		
		/// <summary>
		/// Gets the product dto collection.
		/// </summary>
		/// <param name="orderLines">The order lines.</param>
		public virtual GetProductCollectionResult GetProductDtoCollection(ICollection<OrderLine> orderLines)
		{
			var productService = this.ProductService.Value;
			// Product ids are deduplicated, but one price parameter is built per line. So two
			// lines of the same product with different units or quantities are each priced.
			var parameter = new GetProductCollectionParameter
			{
				ProductIds = orderLines.Select(o => o.ProductId).Distinct().ToList(),
				EnforceRestrictions = false,
				GetPrices = true,
				PriceParameters = orderLines.Select(o => new GetProductPriceParameter(o.ProductId, o.UnitOfMeasure, o.QtyOrdered, o, null)).ToList(),
			};

			var result = productService.GetProductCollection(parameter);
			return result;
		}
		
		/// <summary>
		/// Recalculates the order total.
		/// </summary>
		/// <param name="customerOrder">The customer order.</param>
		public virtual void RecalculateOrderTotal(CustomerOrder customerOrder)
		{
			if (!customerOrder.OrderLines.Any())
			{
				customerOrder.OrderTotal = 0;
			}

			// The total always comes from the order utilities, including for an order with no
			// lines.
			customerOrder.OrderTotal = this.CustomerOrderUtilities.GetOrderTotal(customerOrder);
		}
	}
}
