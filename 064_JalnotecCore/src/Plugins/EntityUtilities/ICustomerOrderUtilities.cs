/*
 * Declares the operations for reading and changing a CustomerOrder: adding and removing lines,
 * subtotals, discounts, tax, shipping and totals, bill-to, ship-to and currency, and copying.
 * Every member except GetConversionRate takes the order as an argument, so the contract itself
 * holds no per-order state. Many members are marked Obsolete and point to ICartPipeline or
 * IPricingPipeline. Those calls still compile with a warning, except RecalculatePrice, whose
 * attribute passes true and turns any call into a compile error.
 */
namespace Jalnotec.Core.Plugins.EntityUtilities
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Data.Entities;

    public interface ICustomerOrderUtilities : IDependency
    {
        /// <summary>
        /// Callers that omit the optional arguments pass a null property list and empty
        /// unit-of-measure and cost-code strings. The created line is returned.
        /// </summary>
        [Obsolete("Use ICartPipeline.AddCartLine instead.")]
        OrderLine AddOrderLine(
            CustomerOrder customerOrder,
            Product product,
            string notes,
            decimal qtyOrdered,
            IList<CustomProperty>? customProperties = null,
            string unitOfMeasure = "",
            string costCode = "");

        /// <summary>
        /// This overload takes a line the caller has already built and returns nothing.
        /// </summary>
        [Obsolete("Use ICartPipeline.AddCartLine instead.")]
        void AddOrderLine(CustomerOrder customerOrder, OrderLine value);

        decimal GetAmountOffOrder(CustomerOrder customerOrder);

        /// <summary>
        /// Takes the same three include flags as GetOrderLinesForSubTotal, with the same defaults
        /// of true, so a caller can pass one filter to both.
        /// </summary>
        decimal GetPercentOffOrder(CustomerOrder customerOrder, bool includeNonTaxableProducts = true, bool includeStateNonTaxableLines = true, bool includeLocalNonTaxableLines = true);

        decimal GetOrderSubTotal(CustomerOrder customerOrder);

        decimal GetOrderSubTotalWithOutProductDiscounts(CustomerOrder customerOrder);

        IEnumerable<OrderLine> GetOrderLinesForSubTotal(CustomerOrder customerOrder, bool includeNonTaxableProducts = true, bool includeStateNonTaxableLines = true, bool includeLocalNonTaxableLines = true);

        /// <summary>
        /// The promotion discount is split into three separate product, order and shipping totals,
        /// each a decimal for the whole order.
        /// </summary>
        decimal GetPromotionProductDiscountTotal(CustomerOrder customerOrder);

        decimal GetPromotionOrderDiscountTotal(CustomerOrder customerOrder);

        decimal GetPromotionShippingDiscountTotal(CustomerOrder customerOrder);

        void EmptyCart(CustomerOrder customerOrder);

        [Obsolete("Use ICartPipeline.SetBillTo instead.")]
        void SetBillTo(CustomerOrder customerOrder, Customer billTo);

        [Obsolete("Use ICartPipeline.SetShipTo instead.")]
        void SetShipTo(CustomerOrder customerOrder, Customer shipTo);

        decimal GetOrderSubtotalWithOrderDiscounts(CustomerOrder customerOrder);

        int GetLineCount(CustomerOrder customerOrder);

        int GetTotalItemsOrdered(CustomerOrder customerOrder);

        /// <summary>
        /// The overload without renumberLines leaves that choice to the implementation.
        /// </summary>
        [Obsolete("Use ICartPipeline.RemoveOrderLine instead.")]
        void RemoveOrderLine(CustomerOrder customerOrder, OrderLine value, bool renumberLines);

        [Obsolete("Use ICartPipeline.RemoveOrderLine instead.")]
        void RemoveOrderLine(CustomerOrder customerOrder, OrderLine value);

        [Obsolete("Use ICartPipeline.RemoveOrderLine instead.")]
        void RemoveOrderLineFromCollection(CustomerOrder customerOrder, OrderLine value);

        [Obsolete("Use ICartPipeline.CalculateHandling instead.")]
        void CalculateHandling(CustomerOrder customerOrder);

        [Obsolete("Use ICartPipeline.AddOrderLine instead.")]
        void AddOrderLineToCollection(CustomerOrder customerOrder, OrderLine orderLine);

        decimal GetOrderTotal(CustomerOrder customerOrder);

        decimal GetOrderTotalDue(CustomerOrder customerOrder);

        decimal GetTotalTax(CustomerOrder customerOrder);

        /// <summary>
        /// The local and state tax lookups return the LocalTaxRate and State entities rather than a
        /// bare decimal.
        /// </summary>
        LocalTaxRate GetLocalTaxRate(CustomerOrder customerOrder);

        State GetStateTaxRate(CustomerOrder customerOrder);

        [Obsolete("Use ICartPipeline.GetCartDataSet instead")]
        DataSet GetCustomerOrderDataSet(CustomerOrder customerOrder);

        /// <summary>
        /// copyLines defaults to true, so callers must pass false explicitly to get a copy without
        /// its lines.
        /// </summary>
        CustomerOrder Copy(CustomerOrder customerOrder, bool copyLines = true);

        void SetTaxCode1(CustomerOrder customerOrder, string newTaxCode);

        void SetTaxCode2(CustomerOrder customerOrder, string newTaxCode);

        bool CustomerOrderIsTaxable(CustomerOrder customerOrder);

        decimal GetShippingAndHandling(CustomerOrder customerOrder);

        decimal GetGiftCardTotal(CustomerOrder customerOrder);

        /// <summary>
        /// Passing true to Obsolete makes any call a compile error, so callers must move to
        /// IPricingPipeline.GetCartPricing.
        /// </summary>
        [Obsolete("CustomerOrderUtilities.RecalculatePrice is obsolete, use IPricingPipeline.GetCartPricing instead.", true)]
        void RecalculatePrice(CustomerOrder customerOrder);

        decimal GetProductTotal(CustomerOrder customerOrder);

        decimal GetProductDiscountAmount(CustomerOrder customerOrder);

        decimal GetTotalDiscountAmount(CustomerOrder customerOrder);

        /// <summary>
        /// Returns an ICollection of product ids, while the
        /// IProductUtilities.GetRestrictedProductIds overloads return List.
        /// </summary>
        ICollection<Guid> GetRestrictedProductIdsFromCart(CustomerOrder cart);

        /// <summary>
        /// One overload takes the currency by id and the other takes the entity.
        /// </summary>
        void SetCurrency(CustomerOrder customerOrder, Guid currencyId);

        void SetCurrency(CustomerOrder customerOrder, Currency currency);

        decimal GetConversionRate(Currency currency);

        /// <summary>
        /// Takes no user argument, so the caller does not supply whatever value it sets.
        /// </summary>
        void SetImpersonatedBy(CustomerOrder customerOrder);
    }
}
