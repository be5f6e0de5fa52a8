/*
 * Declares order-level helpers over a CustomerOrder. They add and remove lines and set bill-to,
 * ship-to, tax codes and currency. They also compute subtotals, discounts, promotion totals, tax,
 * shipping and handling, gift card totals and grand totals. Several subtotal and discount members
 * take the same three include flags, all defaulting to true. Money values come back as decimal,
 * while line and item counts are int.
 */
using System.Collections.Generic;
using System.Data;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Data.Entities;

namespace Jalnotec.Core.Plugins.EntityUtilities
{
    public interface ICustomerOrderUtilities : IDependency
    {
        /// <summary>
        /// Builds a line from a product, notes and a decimal quantity and returns it; custom
        /// properties, unit of measure and cost code may be left at their defaults.
        /// </summary>
        OrderLine AddOrderLine(CustomerOrder customerOrder, Product product, string notes, decimal qtyOrdered, IList<CustomProperty> customProperties = null, string unitOfMeasure = "", string costCode = "");

        /// <summary>
        /// This overload takes an OrderLine that is already built and returns nothing.
        /// </summary>
        void AddOrderLine(CustomerOrder customerOrder, OrderLine value);

        decimal GetAmountOffOrder(CustomerOrder customerOrder);

        /// <summary>
        /// Takes the same three include flags as GetOrderLinesForSubTotal, each defaulting to true,
        /// so a caller must pass false explicitly to change any of them.
        /// </summary>
        decimal GetPercentOffOrder(CustomerOrder customerOrder, bool includeNonTaxableProducts = true, bool includeStateNonTaxableLines = true, bool includeLocalNonTaxableLines = true);

        decimal GetOrderSubTotal(CustomerOrder customerOrder);

        decimal GetOrderSubTotalWithOutProductDiscounts(CustomerOrder customerOrder);

        /// <summary>
        /// Returns the lines a subtotal is built from, shaped by includeNonTaxableProducts,
        /// includeStateNonTaxableLines and includeLocalNonTaxableLines.
        /// </summary>
        IEnumerable<OrderLine> GetOrderLinesForSubTotal(CustomerOrder customerOrder, bool includeNonTaxableProducts = true, bool includeStateNonTaxableLines = true, bool includeLocalNonTaxableLines = true);

        decimal GetPromotionProductDiscountTotal(CustomerOrder customerOrder);

        decimal GetPromotionOrderDiscountTotal(CustomerOrder customerOrder);

        decimal GetPromotionShippingDiscountTotal(CustomerOrder customerOrder);

        void EmptyCart(CustomerOrder customerOrder);

        void SetBillTo(CustomerOrder customerOrder, Customer billTo);

        void SetShipTo(CustomerOrder customerOrder, Customer shipTo);

        decimal GetOrderSubtotalWithOrderDiscounts(CustomerOrder customerOrder);

        int GetLineCount(CustomerOrder customerOrder);

        int GetTotalItemsOrdered(CustomerOrder customerOrder);

        /// <summary>
        /// One overload takes a renumberLines flag and the next one has no flag.
        /// </summary>
        void RemoveOrderLine(CustomerOrder customerOrder, OrderLine value, bool renumberLines);

        void RemoveOrderLine(CustomerOrder customerOrder, OrderLine value);

        void RemoveOrderLineFromCollection(CustomerOrder customerOrder, OrderLine value);

        void CalculateHandling(CustomerOrder customerOrder);

        void AddOrderLineToCollection(CustomerOrder customerOrder, OrderLine orderLine);

        decimal GetOrderTotal(CustomerOrder customerOrder);

        decimal GetOrderTotalDue(CustomerOrder customerOrder);

        decimal GetTotalTax(CustomerOrder customerOrder);

        /// <summary>
        /// Returns a LocalTaxRate entity, not a numeric rate.
        /// </summary>
        LocalTaxRate GetLocalTaxRate(CustomerOrder customerOrder);

        /// <summary>
        /// Returns a State entity, not a decimal rate.
        /// </summary>
        State GetStateTaxRate(CustomerOrder customerOrder);

        DataSet GetCustomerOrderDataSet(CustomerOrder customerOrder);

        CustomerOrder Copy(CustomerOrder customerOrder);

        void SetTaxCode1(CustomerOrder customerOrder, string newTaxCode);

        void SetTaxCode2(CustomerOrder customerOrder, string newTaxCode);

        bool CustomerOrderIsTaxable(CustomerOrder customerOrder);

        decimal GetShippingAndHandling(CustomerOrder customerOrder);

        decimal GetGiftCardTotal(CustomerOrder customerOrder);

        /// <summary>
        /// Because the attribute's second argument is true, any call to this member is a compile
        /// error rather than a warning.
        /// </summary>
        [System.Obsolete("CustomerOrderUtilities.RecalculatePrice is obsolete, use IPricingPipeline.GetCartPricing instead.", true)]
        void RecalculatePrice(CustomerOrder customerOrder);

        decimal GetProductTotal(CustomerOrder customerOrder);

        decimal GetProductDiscountAmount(CustomerOrder customerOrder);

        decimal GetTotalDiscountAmount(CustomerOrder customerOrder);

        bool RemoveRestrictedProductsFromCart(CustomerOrder cart);

        /// <summary>
        /// The currency can be set either by its Guid id or by a Currency entity.
        /// </summary>
        void SetCurrency(CustomerOrder customerOrder, System.Guid currencyId);

        void SetCurrency(CustomerOrder customerOrder, Currency currency);

        decimal GetConversionRate(Currency currency);
    }
}
