/*
 * Computes local and state tax on a customer order from site-wide tax settings. It uses either one
 * flat percentage of the taxable total or looked-up local and state rates. Taxable totals come
 * from base-class helpers, and rates and tax codes go through the order utilities. The order is
 * changed in place, and both amounts are rounded to currency at the end unless calculation is
 * turned off.
 */
namespace Jalnotec.Plugins.Tax
{
    using System;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Plugins.EntityUtilities;
    using Jalnotec.Core.Plugins.Tax;
    using Jalnotec.Core.SystemSetting.Groups.OrderManagement;

    [Serializable]
    [DependencyName("Standard")]
    public class TaxCalculatorStandard : TaxCalculatorBase, ITaxCalculator
    {
        protected readonly TaxesSettings TaxesSettings;

        public TaxCalculatorStandard(IUnitOfWorkFactory unitOfWorkFactory, ICustomerOrderUtilities customerOrderUtilities, IOrderLineUtilities orderLineUtilities, TaxesSettings taxesSettings)
            : base(unitOfWorkFactory, customerOrderUtilities, orderLineUtilities)
        {
            this.TaxesSettings = taxesSettings;
        }

        public virtual void CalculateTax(OriginAddress originAddress, Jalnotec.Data.Entities.CustomerOrder customerOrder)
        {
            // The flag is set before any guard, so an order that returns early still counts as
            // calculated.
            customerOrder.TaxCalculated = true;

            // An order with no website gets no tax work, and its existing amounts stay as they
            // were.
            if (customerOrder.Website == null)
            {
                return;
            }

            switch (this.TaxesSettings.TaxCalculation)
            {
                case (TaxCalculationType.None):
                    // With calculation off, this returns before rounding, leaving LocalTax and
                    // StateTax untouched.
                    return;
                case (TaxCalculationType.Percent):
                    // The whole tax goes to LocalTax as TaxAmount percent of the order's taxable
                    // total, and the tax code is not changed.
                    customerOrder.LocalTax = this.GetOrderTaxableTotal(customerOrder) * (this.TaxesSettings.TaxAmount / 100);
                    customerOrder.StateTax = decimal.Zero;
                    break;
                case (TaxCalculationType.Calculate):
                    Jalnotec.Data.Entities.LocalTaxRate localTaxRate = this.CustomerOrderUtilities.GetLocalTaxRate(customerOrder);
                    Jalnotec.Data.Entities.State stateTaxRate = this.CustomerOrderUtilities.GetStateTaxRate(customerOrder);

                    // Clears the code and both amounts first, so values from an earlier run don't
                    // survive when a rate is missing.
                    this.CustomerOrderUtilities.SetTaxCode1(customerOrder, null);
                    customerOrder.LocalTax = decimal.Zero;
                    customerOrder.StateTax = decimal.Zero;
                    if (localTaxRate != null)
                    {
                        // The local rate's code takes the tax code slot ahead of the state's, and
                        // a negative result is floored at zero.
                        this.CustomerOrderUtilities.SetTaxCode1(customerOrder, localTaxRate.TaxCode);
                        customerOrder.LocalTax = this.GetLocalTaxableTotal(customerOrder) * (localTaxRate.TaxRate / 100);
                        customerOrder.LocalTax = customerOrder.LocalTax < 0 ? 0 : customerOrder.LocalTax;
                    }

                    if (stateTaxRate != null)
                    {
                        // The state code is used only when no local rate supplied one.
                        if (customerOrder.TaxCode1 == null)
                        {
                            this.CustomerOrderUtilities.SetTaxCode1(customerOrder, stateTaxRate.TaxCode);
                        }

                        customerOrder.StateTax = this.GetStateTaxableTotal(customerOrder) * (stateTaxRate.TaxRate / 100);
                        customerOrder.StateTax = customerOrder.StateTax < 0 ? 0 : customerOrder.StateTax;
                    }

                    // When both taxes come out zero, the order gets the configured tax-free code
                    // instead.
                    if (this.CustomerOrderUtilities.GetTotalTax(customerOrder) == decimal.Zero)
                    {
                        this.CustomerOrderUtilities.SetTaxCode1(customerOrder, this.TaxesSettings.TaxFreeTaxCode);
                    }

                    break;
            }

            customerOrder.LocalTax = Jalnotec.Common.Helpers.NumberHelper.RoundCurrency(customerOrder.LocalTax);
            customerOrder.StateTax = Jalnotec.Common.Helpers.NumberHelper.RoundCurrency(customerOrder.StateTax);
        }

        /// <summary>
        /// No work is done after tax here.
        /// </summary>
        public void PostTax(OriginAddress originAddress, Jalnotec.Data.Entities.CustomerOrder customerOrder)
        {
        }
    }
}
