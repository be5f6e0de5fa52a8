/*
 * Works out money totals for a CustomerOrder and edits its lines, customers, currency and tax
 * codes. The totals build on one another. Line net prices give the subtotal, and promotion amounts
 * give the order and shipping discounts. GetOrderTotal adds shipping, handling, other charges and
 * stored tax, and GetOrderTotalDue then takes off gift cards. Each step rounds its own sum, so a
 * total is built from parts that were already rounded. Line and customer changes build a cart
 * pipeline parameter and check its result, while the collection helpers and setters only change
 * the order in memory.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

using Jalnotec.Cart.Services.Pipelines;
using Jalnotec.Cart.Services.Pipelines.Parameters;
using Jalnotec.Common.Helpers;
using Jalnotec.Common.Providers;
using Jalnotec.Core.Context;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.EntityUtilities;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Core.Plugins.Utilities;
using Jalnotec.Core.SystemSetting.Groups.OrderManagement;
using Jalnotec.Data.Entities;

namespace Jalnotec.Plugins.EntityUtilities
{
    /// <summary>
    /// Cart and order totals over a CustomerOrder. Money is rounded with NumberHelper.RoundCurrency;
    /// promotion amounts come from the promotion amount provider, and the members that change lines
    /// or customers hand on to the cart pipeline.
    /// </summary>
    public class CustomerOrderUtilities : EntityUtilities<CustomerOrder>, ICustomerOrderUtilities, IDependency
    {
        /// <summary>
        /// Each Lazy dependency is resolved on the first read of its Value, so a member that never
        /// reads one never resolves it.
        /// </summary>
        protected readonly Lazy<IOrderLineUtilities> OrderLineUtilities;
        protected readonly Lazy<IProductUtilities> ProductUtilities;
        protected readonly Lazy<IPromotionAmountProvider> PromotionAmountProvider;
        protected readonly Lazy<ICartPipeline> CartPipeline;
        protected readonly Lazy<IAdminContext> AdminContext;
        /// <summary>
        /// Its TaxFreeTaxCode is read by both the subtotal line filter and CustomerOrderIsTaxable.
        /// </summary>
        protected readonly TaxesSettings TaxesSettings;

        public CustomerOrderUtilities(IUnitOfWorkFactory unitOfWorkFactory, Lazy<IOrderLineUtilities> orderLineUtilities, Lazy<IProductUtilities> productUtilities, Lazy<IPromotionAmountProvider> promotionAmountProvider, Lazy<ICartPipeline> cartPipeline, Lazy<IAdminContext> adminContext, TaxesSettings taxesSettings)
            : base(unitOfWorkFactory)
        {
            this.OrderLineUtilities = orderLineUtilities;
            this.ProductUtilities = productUtilities;
            this.PromotionAmountProvider = promotionAmountProvider;
            this.CartPipeline = cartPipeline;
            this.AdminContext = adminContext;
            this.TaxesSettings = taxesSettings;
        }

        [Obsolete("Use ICartPipeline.AddCartLine instead.")]
        public virtual OrderLine AddOrderLine(CustomerOrder customerOrder, Product product, string notes, decimal qtyOrdered, IList<CustomProperty> customProperties = null, string unitOfMeasure = "", string costCode = "")
        {
            // Null notes, unit of measure and cost code become empty strings before reaching the
            // pipeline; custom properties pass through as given, null included.
            var result = this.CartPipeline.Value.AddCartLine(new AddCartLineParameter
            {
                Cart = customerOrder,
                Product = product,
                Notes = notes ?? string.Empty,
                QtyOrdered = qtyOrdered,
                CustomProperties = customProperties,
                UnitOfMeasure = unitOfMeasure ?? string.Empty,
                CostCode = costCode ?? string.Empty
            });
            // The new line is returned only after VerifyResults has been handed the pipeline
            // result.
            PipelineHelper.VerifyResults(result);
            return result.CartLine;
        }

        [Obsolete("Use ICartPipeline.AddCartLine instead.")]
        public virtual void AddOrderLine(CustomerOrder customerOrder, OrderLine value)
        {
            // The product is read from the line itself, so a null value throws before the pipeline
            // runs.
            PipelineHelper.VerifyResults(this.CartPipeline.Value.AddCartLine(new AddCartLineParameter { Cart = customerOrder, CartLine = value, Product = value.Product }));
        }

        public virtual decimal GetAmountOffOrder(CustomerOrder customerOrder)
        {
            // Sums the provider's fixed amount off for each promotion on the order; an order with
            // no promotions gives 0.
            return NumberHelper.RoundCurrency(customerOrder.CustomerOrderPromotions.Sum(o => this.PromotionAmountProvider.Value.AmountOffOrderForCustomerOrderPromotion(o)));
        }

        public virtual decimal GetPercentOffOrder(CustomerOrder customerOrder, bool includeNonTaxableProducts = true, bool includeStateNonTaxableLines = true, bool includeLocalNonTaxableLines = true)
        {
            // The three flags reach the provider unchanged for every promotion, and the sum is
            // rounded once, not per promotion.
            return NumberHelper.RoundCurrency(customerOrder.CustomerOrderPromotions.Sum(o => this.PromotionAmountProvider.Value.PercentOffOrderForCustomerOrderPromotion(o, includeNonTaxableProducts, includeStateNonTaxableLines, includeLocalNonTaxableLines)));
        }

        /// <summary>
        /// The net price of the lines that count toward the subtotal, after product discounts.
        /// </summary>
        public virtual decimal GetOrderSubTotal(CustomerOrder customerOrder)
        {
            // Called with the default flags, so no line is filtered out; e.g. line net totals of
            // 10.00 and 4.50 give 14.50.
            return NumberHelper.RoundCurrency(this.GetOrderLinesForSubTotal(customerOrder).Sum(o => this.OrderLineUtilities.Value.GetTotalNetPrice(o)));
        }

        /// <summary>
        /// Same lines as GetOrderSubTotal, but summed from each line's GetTotalRegularPrice instead
        /// of its net price.
        /// </summary>
        public virtual decimal GetOrderSubTotalWithOutProductDiscounts(CustomerOrder customerOrder)
        {
            return NumberHelper.RoundCurrency(this.GetOrderLinesForSubTotal(customerOrder).Sum(o => this.OrderLineUtilities.Value.GetTotalRegularPrice(o)));
        }

        /// <summary>
        /// Every line, less those that a cleared flag leaves out: products with the tax-free tax
        /// code, lines that are not state taxable, lines that are not locally taxable.
        /// </summary>
        public virtual IEnumerable<OrderLine> GetOrderLinesForSubTotal(CustomerOrder customerOrder, bool includeNonTaxableProducts = true, bool includeStateNonTaxableLines = true, bool includeLocalNonTaxableLines = true)
        {
            // The filters below stack on the same sequence, so a line must pass every one whose
            // flag is cleared.
            IEnumerable<OrderLine> orderLines = customerOrder.OrderLines;
            if (!includeNonTaxableProducts)
            {
                // Lines with no product are kept, and this tax code comparison is an exact,
                // case-sensitive string match.
                orderLines = orderLines.Where(o => o.Product == null || o.Product.TaxCode1 != this.TaxesSettings.TaxFreeTaxCode);
            }

            if (!includeStateNonTaxableLines)
            {
                orderLines = orderLines.Where(o => this.OrderLineUtilities.Value.GetIsStateTaxable(o));
            }

            if (!includeLocalNonTaxableLines)
            {
                orderLines = orderLines.Where(o => this.OrderLineUtilities.Value.GetIsLocalTaxable(o));
            }

            // Materialized once, so callers get a fixed list and the stacked filters do not run
            // again on each enumeration.
            return orderLines.ToList();
        }

        public virtual decimal GetPromotionProductDiscountTotal(CustomerOrder customerOrder)
        {
            return NumberHelper.RoundCurrency(customerOrder.CustomerOrderPromotions.Sum(o => this.PromotionAmountProvider.Value.ProductDiscountsForCustomerOrderPromotion(o)));
        }

        public virtual decimal GetPromotionOrderDiscountTotal(CustomerOrder customerOrder)
        {
            // GetPercentOffOrder runs with its default flags here; both parts are rounded on their
            // own and their sum is rounded again.
            return NumberHelper.RoundCurrency(this.GetAmountOffOrder(customerOrder) + this.GetPercentOffOrder(customerOrder));
        }

        public virtual decimal GetPromotionShippingDiscountTotal(CustomerOrder customerOrder)
        {
            var promotionAmountProvider = this.PromotionAmountProvider.Value;
            // The provider is read once outside the lambda; each promotion adds both its amount
            // off and its percent off shipping.
            return NumberHelper.RoundCurrency(customerOrder.CustomerOrderPromotions.Sum(o => promotionAmountProvider.AmountOffShippingForCustomerOrderPromotion(o) + promotionAmountProvider.PercentOffShippingForCustomerOrderPromotion(o)));
        }

        public virtual void EmptyCart(CustomerOrder customerOrder)
        {
            // The lines are passed as a snapshot list, so the set handed to the pipeline stays
            // fixed even if OrderLines changes while they are removed.
            PipelineHelper.VerifyResults(this.CartPipeline.Value.RemoveCartLines(new RemoveCartLinesParameter { Cart = customerOrder, CartLines = customerOrder.OrderLines.ToList() }));
        }

        [Obsolete("Use ICartPipeline.SetBillTo instead.")]
        public virtual void SetBillTo(CustomerOrder customerOrder, Jalnotec.Data.Entities.Customer billTo)
        {
            PipelineHelper.VerifyResults(this.CartPipeline.Value.SetBillTo(new SetBillToParameter { Cart = customerOrder, BillTo = billTo }));
        }

        [Obsolete("Use ICartPipeline.SetShipTo instead.")]
        public virtual void SetShipTo(CustomerOrder customerOrder, Jalnotec.Data.Entities.Customer shipTo)
        {
            PipelineHelper.VerifyResults(this.CartPipeline.Value.SetShipTo(new SetShipToParameter { Cart = customerOrder, ShipTo = shipTo }));
        }

        public virtual decimal GetOrderSubtotalWithOrderDiscounts(CustomerOrder customerOrder)
        {
            // E.g. a subtotal of 120 with 15 of order discounts gives 105.
            return NumberHelper.RoundCurrency(this.GetOrderSubTotal(customerOrder) - this.GetPromotionOrderDiscountTotal(customerOrder));
        }

        public virtual int GetLineCount(CustomerOrder customerOrder)
        {
            // Counts lines, not quantities: one line of 12 units counts as 1.
            return customerOrder.OrderLines.Count;
        }

        public virtual int GetTotalItemsOrdered(CustomerOrder customerOrder)
        {
            // The decimal sum is truncated toward zero by the cast, e.g. 2.5 + 1 gives 3; a sum
            // beyond the int range throws OverflowException.
            return (int)customerOrder.OrderLines.Sum(o => o.QtyOrdered);
        }

        [Obsolete("Use ICartPipeline.RemoveOrderLine instead.")]
        public virtual void RemoveOrderLine(CustomerOrder customerOrder, OrderLine value, bool renumberLines)
        {
            PipelineHelper.VerifyResults(this.CartPipeline.Value.RemoveCartLine(new RemoveCartLineParameter { Cart = customerOrder, CartLine = value, RenumberLines = renumberLines }));
        }

        [Obsolete("Use ICartPipeline.RemoveOrderLine instead.")]
        public virtual void RemoveOrderLine(CustomerOrder customerOrder, OrderLine value)
        {
            // This overload always asks the pipeline to renumber the remaining lines.
            this.RemoveOrderLine(customerOrder, value, true);
        }

        [Obsolete("Use ICartPipeline.RemoveOrderLine instead.")]
        public virtual void RemoveOrderLineFromCollection(CustomerOrder customerOrder, OrderLine value)
        {
            // Only removes the line from the in-memory collection; the line's own CustomerOrder is
            // left as it is and no pipeline runs.
            customerOrder.OrderLines.Remove(value);
        }

        [Obsolete("Use ICartPipeline.CalculateHandling instead.")]
        public virtual void CalculateHandling(CustomerOrder customerOrder)
        {
            PipelineHelper.VerifyResults(this.CartPipeline.Value.CalculateHandling(new CalculateHandlingParameter { Cart = customerOrder }));
        }

        [Obsolete("Use ICartPipeline.AddOrderLine instead.")]
        public virtual void AddOrderLineToCollection(CustomerOrder customerOrder, OrderLine orderLine)
        {
            // Both sides of the link are set, so the line points at the order it joins; Copy uses
            // this to attach copied lines to the new order.
            orderLine.CustomerOrder = customerOrder;
            customerOrder.OrderLines.Add(orderLine);
        }

        /// <summary>
        /// Subtotal less order discounts, plus shipping and handling less shipping discounts, other
        /// charges and tax; never below zero.
        /// </summary>
        public virtual decimal GetOrderTotal(CustomerOrder customerOrder)
        {
            // E.g. subtotal 100 less 10 of order discounts, plus 15 shipping and handling, less 5
            // shipping discount, plus 2 other charges and 7.20 tax gives 109.20.
            var total = this.GetOrderSubtotalWithOrderDiscounts(customerOrder)
                + this.GetShippingAndHandling(customerOrder) - this.GetPromotionShippingDiscountTotal(customerOrder)
                + customerOrder.OtherCharges + this.GetTotalTax(customerOrder);
            // A negative sum becomes exactly zero without rounding; e.g. order discounts of 70 on
            // a subtotal of 50 with nothing else added give 0, not -20.
            return total < decimal.Zero ? decimal.Zero : NumberHelper.RoundCurrency(total);
        }

        public virtual decimal GetOrderTotalDue(CustomerOrder customerOrder)
        {
            // Not clamped: a total of 20 with 30 on gift cards gives -10.
            return NumberHelper.RoundCurrency(this.GetOrderTotal(customerOrder) - this.GetGiftCardTotal(customerOrder));
        }

        public virtual decimal GetTotalTax(CustomerOrder customerOrder)
        {
            // Reads the state and local tax already stored on the order; nothing is recalculated
            // here.
            return NumberHelper.RoundCurrency(customerOrder.StateTax + customerOrder.LocalTax);
        }

        /// <summary>
        /// The local rate of the ship-to postal code, or null when none is kept for it.
        /// </summary>
        public virtual LocalTaxRate GetLocalTaxRate(CustomerOrder customerOrder)
        {
            var postalCode = customerOrder.STPostalCode;
            // A blank ship-to postal code returns null without touching the database.
            if (postalCode.IsBlank())
            {
                return null;
            }

            // The postal code must match exactly; when several rows share it, the first row the
            // query returns is used.
            return this.UnitOfWork.GetRepository<LocalTaxRate>().GetTable().FirstOrDefault(o => o.PostalCode == postalCode);
        }

        /// <summary>
        /// The ship-to's state, or the state named by the order's ship-to address.
        /// </summary>
        public virtual State GetStateTaxRate(CustomerOrder customerOrder)
        {
            // A ship-to with a State entity wins over the free-text ship-to state on the order.
            if (customerOrder.ShipTo?.State != null)
            {
                return customerOrder.ShipTo.State;
            }

            var state = customerOrder.STState;
            if (state.IsBlank())
            {
                return null;
            }

            // The text may hold either the abbreviation or the full name; both are compared
            // exactly.
            return this.UnitOfWork.GetRepository<State>().GetTable().FirstOrDefault(o => o.Abbreviation == state || o.Name == state);
        }

        [Obsolete("Use ICartPipeline.GetCartDataSet instead")]
        public virtual DataSet GetCustomerOrderDataSet(CustomerOrder customerOrder)
        {
            var result = this.CartPipeline.Value.GetCartDataSet(new GetCartDataSetParameter { Cart = customerOrder });
            PipelineHelper.VerifyResults(result);
            return result.DataSet;
        }

        /// <summary>
        /// A new unsaved order with the same values, customers and, when copyLines, copies of the
        /// lines.
        /// </summary>
        public virtual CustomerOrder Copy(CustomerOrder customerOrder, bool copyLines = true)
        {
            // The new order comes from the repository's Create.
            var copy = this.UnitOfWork.GetRepository<CustomerOrder>().Create();
            // Simple values are copied first; the references below are then assigned directly, so
            // the copy shares the same customer, ship-to, website, currency, ship via and user
            // profile entities.
            ObjectHelper.SimplePropertyCopyObject(customerOrder, copy, true);
            copy.Customer = customerOrder.Customer;
            copy.ShipTo = customerOrder.ShipTo;
            copy.Website = customerOrder.Website;
            copy.Currency = customerOrder.Currency;
            copy.ShipVia = customerOrder.ShipVia;
            copy.PlacedByUserProfile = customerOrder.PlacedByUserProfile;
            if (copyLines)
            {
                foreach (var orderLine in customerOrder.OrderLines)
                {
                    // Each line is copied through OrderLineUtilities and attached with
                    // AddOrderLineToCollection, so its CustomerOrder is the new order, not the
                    // source.
                    this.AddOrderLineToCollection(copy, this.OrderLineUtilities.Value.Copy(orderLine));
                }
            }

            return copy;
        }

        public virtual void SetTaxCode1(CustomerOrder customerOrder, string newTaxCode)
        {
            customerOrder.TaxCode1 = newTaxCode;
        }

        public virtual void SetTaxCode2(CustomerOrder customerOrder, string newTaxCode)
        {
            customerOrder.TaxCode2 = newTaxCode;
        }

        /// <summary>
        /// False when the ship-to (or, when it has none, the bill-to) carries the tax-free tax code.
        /// </summary>
        public virtual bool CustomerOrderIsTaxable(CustomerOrder customerOrder)
        {
            var taxFreeTaxCode = this.TaxesSettings.TaxFreeTaxCode;
            // With no tax-free code configured, every order counts as taxable.
            if (taxFreeTaxCode.IsBlank())
            {
                return true;
            }

            // The ship-to's code wins unless the ship-to is missing or its code is blank; e.g. a
            // blank ship-to code falls back to the bill-to customer's TaxCode1.
            var taxCode = customerOrder.ShipTo == null || customerOrder.ShipTo.TaxCode1.IsBlank() ? customerOrder.Customer?.TaxCode1 : customerOrder.ShipTo.TaxCode1;
            return !taxFreeTaxCode.EqualsIgnoreCase(taxCode);
        }

        public virtual decimal GetShippingAndHandling(CustomerOrder customerOrder)
        {
            return NumberHelper.RoundCurrency(customerOrder.ShippingCharges + customerOrder.HandlingCharges);
        }

        /// <summary>
        /// What the order's gift cards pay: their transactions for this order, including those
        /// not saved yet.
        /// </summary>
        public virtual decimal GetGiftCardTotal(CustomerOrder customerOrder)
        {
            // Counts transactions with no order id or with this order's id; a transaction recorded
            // against another order is left out.
            return NumberHelper.RoundCurrency(customerOrder.GiftCards.SelectMany(o => o.GiftCardTransactions)
                .Where(o => o.CustomerOrderId == null || o.CustomerOrderId == customerOrder.Id)
                .Sum(o => o.Amount));
        }

        [Obsolete("CustomerOrderUtilities.RecalculatePrice is obsolete, use IPricingPipeline.GetCartPricing instead.", true)]
        public virtual void RecalculatePrice(CustomerOrder customerOrder)
        {
            // Marked obsolete with error set, so compiled calls fail to build; reaching the body
            // anyway throws NotSupportedException.
            throw new NotSupportedException();
        }

        public virtual decimal GetProductTotal(CustomerOrder customerOrder)
        {
            // Sums every line's net price directly, without going through
            // GetOrderLinesForSubTotal.
            return NumberHelper.RoundCurrency(customerOrder.OrderLines.Sum(o => this.OrderLineUtilities.Value.GetTotalNetPrice(o)));
        }

        public virtual decimal GetProductDiscountAmount(CustomerOrder customerOrder)
        {
            return NumberHelper.RoundCurrency(customerOrder.OrderLines.Sum(o => this.OrderLineUtilities.Value.GetTotalDiscountAmount(o)));
        }

        public virtual decimal GetTotalDiscountAmount(CustomerOrder customerOrder)
        {
            // Adds product, order and shipping discounts, each already rounded, then rounds the
            // sum.
            return NumberHelper.RoundCurrency(this.GetProductDiscountAmount(customerOrder) + this.GetPromotionOrderDiscountTotal(customerOrder) + this.GetPromotionShippingDiscountTotal(customerOrder));
        }

        public virtual ICollection<Guid> GetRestrictedProductIdsFromCart(CustomerOrder cart)
        {
            // Lines without a product are skipped, and a product on several lines is passed once.
            var products = cart.OrderLines.Where(o => o.Product != null).Select(o => o.Product).Distinct().ToList();
            // An empty product list returns a new empty list without calling ProductUtilities.
            return products.Count == 0 ? new List<Guid>() : this.ProductUtilities.Value.GetRestrictedProductIds(products, cart.Customer, cart.ShipTo);
        }

        public virtual void SetCurrency(CustomerOrder customerOrder, Guid currencyId)
        {
            // Looks the currency up by id, then hands it to the overload below for the id and
            // rate.
            this.SetCurrency(customerOrder, this.UnitOfWork.GetRepository<Currency>().Get(currencyId));
        }

        public virtual void SetCurrency(CustomerOrder customerOrder, Currency currency)
        {
            customerOrder.Currency = currency;
            // A null currency clears the id and, through GetConversionRate, sets the rate to 1.
            customerOrder.CurrencyId = currency?.Id;
            customerOrder.ConversionRate = this.GetConversionRate(currency);
        }

        /// <summary>
        /// The currency's latest rate in effect now, or 1 when it has none.
        /// </summary>
        public virtual decimal GetConversionRate(Currency currency)
        {
            // Future rates are skipped; e.g. of two rates already in effect and one not yet in
            // effect, the later of the two in effect is used.
            var currencyRate = currency?.CurrencyRates.Where(o => o.EffectiveDate <= DateTimeProvider.Current.Now).OrderByDescending(o => o.EffectiveDate).FirstOrDefault();
            return currencyRate?.ConversionRate ?? decimal.One;
        }

        /// <summary>
        /// Records the signed-in admin user, if any, as the one acting for the shopper.
        /// </summary>
        public virtual void SetImpersonatedBy(CustomerOrder customerOrder)
        {
            var adminUserProfile = this.AdminContext.Value.UserProfile;
            // With no admin signed in, the order's existing value is left unchanged rather than
            // cleared.
            if (adminUserProfile != null)
            {
                customerOrder.ImpersonatedByAdminUserProfileId = adminUserProfile.Id;
            }
        }
    }
}
