/*
 * Shared base for calculators that work out taxable totals from order lines rather than from an
 * external service. Each total is 0 for an order that CustomerOrderUtilities reports as not
 * taxable. Otherwise it sums the net prices of the lines chosen for the subtotal. It then
 * subtracts the percent-off and amount-off order discounts, with the percent-off worked out over
 * the same line selection.
 */
using System.Linq;
using Jalnotec.Common.Dependencies;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Plugins.EntityUtilities;
using Jalnotec.Core.Plugins.Tax;
using Jalnotec.Core.SystemSetting.Groups.OrderManagement;
using Jalnotec.Data.Entities;

namespace Jalnotec.Plugins.Tax
{
    public abstract class TaxCalculatorBase
    {
        protected readonly IUnitOfWork UnitOfWork;
        protected readonly ICustomerOrderUtilities CustomerOrderUtilities;
        protected readonly IOrderLineUtilities OrderLineUtilities;
        
        protected TaxCalculatorBase(IUnitOfWorkFactory unitOfWorkFactory, ICustomerOrderUtilities customerOrderUtilities, IOrderLineUtilities orderLineUtilities)
        {
            // The unit of work is fetched once here and shared with derived classes, for example
            // when deleting tax rows.
            this.UnitOfWork = unitOfWorkFactory.GetUnitOfWork();
            this.CustomerOrderUtilities = customerOrderUtilities;
            this.OrderLineUtilities = orderLineUtilities;
        }

        /// <summary>
        /// Excludes lines that are non-taxable for either state or local tax, and never adds
        /// freight.
        /// </summary>
        protected virtual decimal GetOrderTaxableTotal(CustomerOrder customerOrder)
        {
            if (!this.CustomerOrderUtilities.CustomerOrderIsTaxable(customerOrder))
                return 0.0M;

            return this.CustomerOrderUtilities.GetOrderLinesForSubTotal(customerOrder, false, includeStateNonTaxableLines: false, includeLocalNonTaxableLines: false)
                .Sum(o => this.OrderLineUtilities.GetTotalNetPrice(o)) - this.CustomerOrderUtilities.GetPercentOffOrder(customerOrder, false, includeStateNonTaxableLines: false, includeLocalNonTaxableLines: false) - this.CustomerOrderUtilities.GetAmountOffOrder(customerOrder);
        }

        public virtual decimal GetLocalTaxableTotal(CustomerOrder customerOrder)
        {
            if (!this.CustomerOrderUtilities.CustomerOrderIsTaxable(customerOrder))
                return 0.0M;

            // The local total keeps lines that are non-taxable only for state tax and drops local
            // non-taxable ones.
            var local = this.CustomerOrderUtilities.GetOrderLinesForSubTotal(customerOrder, false, includeStateNonTaxableLines: true, includeLocalNonTaxableLines: false).Sum(o => this.OrderLineUtilities.GetTotalNetPrice(o));

            if (this.CustomerOrderUtilities.GetLocalTaxRate(customerOrder)?.TaxFreight == true)
                local += this.CustomerOrderUtilities.GetShippingAndHandling(customerOrder) - this.CustomerOrderUtilities.GetPromotionShippingDiscountTotal(customerOrder);

            return local - this.CustomerOrderUtilities.GetPercentOffOrder(customerOrder, false, includeStateNonTaxableLines: true, includeLocalNonTaxableLines: false) - this.CustomerOrderUtilities.GetAmountOffOrder(customerOrder);
        }

        public virtual decimal GetStateTaxableTotal(CustomerOrder customerOrder)
        {
            if (!this.CustomerOrderUtilities.CustomerOrderIsTaxable(customerOrder))
                return 0.0M;

            // Mirrors the local total: it keeps local non-taxable lines, drops state non-taxable
            // ones, and adds freight only when the state rate taxes freight.
            var state = this.CustomerOrderUtilities.GetOrderLinesForSubTotal(customerOrder, false, includeStateNonTaxableLines: false, includeLocalNonTaxableLines: true).Sum(o => this.OrderLineUtilities.GetTotalNetPrice(o));

            if (this.CustomerOrderUtilities.GetStateTaxRate(customerOrder)?.TaxFreight == true)
                state += this.CustomerOrderUtilities.GetShippingAndHandling(customerOrder) - this.CustomerOrderUtilities.GetPromotionShippingDiscountTotal(customerOrder);

            return state - this.CustomerOrderUtilities.GetPercentOffOrder(customerOrder, false, includeStateNonTaxableLines: false, includeLocalNonTaxableLines: true) - this.CustomerOrderUtilities.GetAmountOffOrder(customerOrder);
        }
    }
}
