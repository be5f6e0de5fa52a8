/*
 * Declares per-line helpers for an OrderLine. They set quantity and product and report whether the
 * line is active, visible, state taxable and locally taxable. They also compute prices, discounts,
 * savings percent, cost, totals and shipping weight. Other members copy a line, attach
 * configuration values and expose its configuration as a DataSet.
 */
using System.Data;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Data.Entities;

namespace Jalnotec.Core.Plugins.EntityUtilities
{
    public interface IOrderLineUtilities : IDependency
    {
        DataSet GetConfigDataSet(OrderLine orderLine);

        void SetQtyOrdered(OrderLine orderLine, decimal qtyOrdered);

        /// <summary>
        /// Marked Obsolete without the error flag, so calls still compile but raise a warning;
        /// forceRecalculate defaults to false.
        /// </summary>
        [System.Obsolete]
        void CalculatePrice(OrderLine orderLine, bool forceRecalculate = false);

        bool IsCartLineVisible(OrderLine orderLine);
        
        bool GetIsActive(OrderLine orderLine);

        bool GetIsLocalTaxable(OrderLine orderLine);

        bool GetIsStateTaxable(OrderLine orderLine);

        decimal GetTotalRegularPrice(OrderLine orderLine);

        decimal GetTotalNetPrice(OrderLine orderLine);

        void SetProduct(OrderLine orderLine, Product product);

        decimal GetTotalDiscountAmount(OrderLine orderLine);

        decimal GetOrderLineSavingsPercent(OrderLine orderLine);

        OrderLine Copy(OrderLine orderLine);

        void AddOrderLineConfigurationValue(OrderLine orderLine, OrderLineConfigurationValue value);

        decimal GetTotalCost(OrderLine orderLine);

        decimal GetOrderLineTotal(OrderLine orderLine);

        decimal GetUnitDiscountAmount(OrderLine orderLine);

        decimal GetTotalListPrice(OrderLine orderLine);

        decimal GetShippingWeight(OrderLine orderLine);
    }
}
