/*
 * Computes local tax and up to two state-level taxes from configured rates, plus an environmental
 * handling fee, without any external service. CalculateTax first clears all earlier taxes, then
 * sets LocalTax from the local rate. For the state rate it adds the fee row first, then one
 * CustomerOrderTax row per state tax; StateTax is the sum of all rows. The fee row must come
 * before the state tax rows because the overridden GetStateTaxableTotal reads it back to make the
 * fee itself taxable. Posting does nothing.
 */
using System;
using System.Linq;
using Jalnotec.Common.Dependencies;
using Jalnotec.Common.Helpers;
using Jalnotec.Common.Logging;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.EntityUtilities;
using Jalnotec.Core.Plugins.Tax;
using Jalnotec.Core.SystemSetting.Groups.OrderManagement;
using Jalnotec.Data.Entities;
using Jalnotec.Plugins.Tax;

namespace Jalnotec.Plugins.Tax
{
    [Serializable]
    [DependencyName("DualRate")]
    public class TaxCalculatorDualRate : TaxCalculatorBase, ITaxCalculator
    {
        protected readonly TaxesSettings TaxesSettings;

        /// <summary>
        /// Tax code of the fee row; GetStateTaxableTotal finds the fee by this code.
        /// </summary>
        private const string EnvironmentalHandlingFeeTaxCode = "EHF";
        /// <summary>
        /// A ship-to whose TaxCode2 equals this gets no fee, and no fee is added to its taxable
        /// total.
        /// </summary>
        private const string SkipEnvironmentalHandlingFeeTaxCode = "NOEHF";
        private const string EnvironmentalHandlingFeeTaxDescription = "Environmental Handling Fees";

        public TaxCalculatorDualRate(IUnitOfWorkFactory unitOfWorkFactory, ICustomerOrderUtilities customerOrderUtilities, IOrderLineUtilities orderLineUtilities, TaxesSettings taxesSettings)
          : base(unitOfWorkFactory, customerOrderUtilities, orderLineUtilities)
        {
            this.TaxesSettings = taxesSettings;
        }

        public virtual void CalculateTax(OriginAddress originAddress, CustomerOrder customerOrder)
        {
            // Set up front, so it stays true even when there is no website and nothing else
            // changes.
            customerOrder.TaxCalculated = true;

            if (customerOrder.Website == null)
                return;

            this.RemoveAllTaxesFromCustomerOrder(customerOrder);

            var localTaxRate = this.CustomerOrderUtilities.GetLocalTaxRate(customerOrder);
            var stateTaxRate = this.CustomerOrderUtilities.GetStateTaxRate(customerOrder);

            if (localTaxRate != null)
            {
                this.CustomerOrderUtilities.SetTaxCode1(customerOrder, localTaxRate.TaxCode);
                // The rate is a percentage. Example: taxable 200 at 7.5 gives 15. A negative
                // result, from discounts larger than the total, is clamped to 0 before rounding.
                customerOrder.LocalTax = this.GetLocalTaxableTotal(customerOrder) * (localTaxRate.TaxRate / 100M);
                customerOrder.LocalTax = customerOrder.LocalTax < 0.0M ? 0.0M : customerOrder.LocalTax;

                customerOrder.LocalTax = NumberHelper.RoundCurrency(customerOrder.LocalTax);
            }

            if (stateTaxRate != null)
            {
                this.AddEnvironmentalHandlingFeeToCustomerOrder(customerOrder, stateTaxRate);

                // The local rate's code wins for TaxCode1; the state code is used only when there
                // was no local rate or its code was blank.
                if (StringExtensions.IsBlank(customerOrder.TaxCode1))
                {
                    this.CustomerOrderUtilities.SetTaxCode1(customerOrder, stateTaxRate.TaxCode);
                }

                this.CustomerOrderUtilities.SetTaxCode2(customerOrder, stateTaxRate.TaxCode2);
                this.AddStateTaxToCustomerOrder(customerOrder, stateTaxRate.TaxCode, stateTaxRate.TaxDescription, stateTaxRate.TaxRate, 1);
                this.AddStateTaxToCustomerOrder(customerOrder, stateTaxRate.TaxCode2, stateTaxRate.TaxDescription2, stateTaxRate.TaxRate2, 2);
                customerOrder.StateTax = customerOrder.CustomerOrderTaxes.Sum(o => o.TaxAmount);
            }

            // An order that ends with no tax at all is tagged with the configured tax-free code,
            // replacing any code set above.
            if (this.CustomerOrderUtilities.GetTotalTax(customerOrder) == 0.0M)
            {
                this.CustomerOrderUtilities.SetTaxCode1(customerOrder, this.TaxesSettings.TaxFreeTaxCode);
            }
        }

        public void PostTax(OriginAddress originAddress, CustomerOrder customerOrder)
        {
        }

        /// <summary>
        /// Adds the fee amount to the base state total, so state tax is charged on the fee too.
        /// Before the fee row exists, this equals the base total.
        /// </summary>
        public override decimal GetStateTaxableTotal(CustomerOrder customerOrder)
        {
            if (!this.CustomerOrderUtilities.CustomerOrderIsTaxable(customerOrder))
                return 0.0M;

            var stateTaxableTotal = base.GetStateTaxableTotal(customerOrder);

            var environmentalHandling = customerOrder.CustomerOrderTaxes.FirstOrDefault(o => EnvironmentalHandlingFeeTaxCode.Equals(o.TaxCode));

            if (environmentalHandling != null && !customerOrder.ShipTo.TaxCode2.Equals(SkipEnvironmentalHandlingFeeTaxCode))
            {
                stateTaxableTotal += environmentalHandling.TaxAmount;
            }

            return stateTaxableTotal;
        }

        protected virtual void RemoveAllTaxesFromCustomerOrder(CustomerOrder customerOrder)
        {
            this.CustomerOrderUtilities.SetTaxCode1(customerOrder, string.Empty);
            this.CustomerOrderUtilities.SetTaxCode2(customerOrder, string.Empty);
            customerOrder.LocalTax = 0.0M;
            customerOrder.StateTax = 0.0M;
            var unitOfWork = this.UnitOfWork;
            // Removes and deletes one row at a time until none remain, so the tax rows are deleted
            // from storage and not just taken out of the collection.
            while (customerOrder.CustomerOrderTaxes.Any())
            {
                var customerOrderTax = customerOrder.CustomerOrderTaxes.FirstOrDefault();
                customerOrder.CustomerOrderTaxes.Remove(customerOrderTax);
                unitOfWork.GetRepository<CustomerOrderTax>().Delete(customerOrderTax);
            }
        }
        
        protected virtual void AddStateTaxToCustomerOrder(CustomerOrder customerOrder, string taxCode, string taxDescription, decimal taxRate, int sortOrder)
        {
            // Skipped only when the code is blank and the rate is not positive. A blank code with
            // a positive rate, or a code with a zero rate, still adds a row.
            if (StringExtensions.IsBlank(taxCode) && taxRate <= 0)
                return;

            var customerOrderTax = new CustomerOrderTax()
            {
                TaxCode = taxCode,
                TaxDescription = taxDescription,
                TaxRate = taxRate,
                TaxAmount = this.GetStateTaxableTotal(customerOrder) * (taxRate / 100M),
                SortOrder = sortOrder
            };

            customerOrderTax.TaxAmount = customerOrderTax.TaxAmount < 0.0M ? 0.0M : customerOrderTax.TaxAmount;

            customerOrderTax.TaxAmount = NumberHelper.RoundCurrency(customerOrderTax.TaxAmount);

            customerOrder.CustomerOrderTaxes.Add(customerOrderTax);
        }

        /// <summary>
        /// The per-product fee comes from a custom property named EHF_ plus the state abbreviation,
        /// matched ignoring case. Example: EHF_ON with value 2.50 on a line of quantity 4 adds 10.
        /// Values that don't parse as decimal are logged and skipped. Every order line is included,
        /// not only those used for tax.
        /// </summary>
        protected virtual decimal GetEnvironmentalHandlingFee(CustomerOrder customerOrder, State state)
        {
            if (customerOrder.ShipTo.TaxCode2.Equals(SkipEnvironmentalHandlingFeeTaxCode))
            {
                return 0.0M;
            }

            var totalFee = 0.0M;

            foreach (var orderline in customerOrder.OrderLines)
            {
                var ehfCustomProperty = orderline.Product.CustomProperties.FirstOrDefault(o => o.Name.Equals($"EHF_{state.Abbreviation}", StringComparison.OrdinalIgnoreCase));

                if (ehfCustomProperty != null)
                {
                    if (!decimal.TryParse(ehfCustomProperty.Value, out var ehfFeeValue))
                    {
                        Jalnotec.Common.Logging.LogHelper.For(this).Warn($"Cannot parse Environmental Handling Fee for Product {orderline.Product.ErpNumber}, for State or Province {state.Abbreviation}, with value {ehfCustomProperty.Value}. Please make sure the EHF value is a decimal numeric.");
                    }
                    else
                    {
                        totalFee += (ehfFeeValue * orderline.QtyOrdered);
                    }
                }
            }

            return totalFee;
        }

        protected virtual void AddEnvironmentalHandlingFeeToCustomerOrder(CustomerOrder customerOrder, State state)
        {
            var fee = this.GetEnvironmentalHandlingFee(customerOrder, state);

            // When no fee applies, nothing is added, so GetStateTaxableTotal finds no fee row.
            if (fee <= 0)
                return;


            // Rate 0 and sort order 0 place the fee row before the state tax rows, which use sort
            // orders 1 and 2.
            var customerOrderTax = new CustomerOrderTax()
            {
                TaxCode = EnvironmentalHandlingFeeTaxCode,
                TaxDescription = EnvironmentalHandlingFeeTaxDescription,
                TaxRate = 0.0m,
                TaxAmount = fee,
                SortOrder = 0
            };

            customerOrderTax.TaxAmount = NumberHelper.RoundCurrency(customerOrderTax.TaxAmount);

            customerOrder.CustomerOrderTaxes.Add(customerOrderTax);
        }
    }
}
