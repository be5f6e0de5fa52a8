/*
 * Turns promotion results into currency amounts for an order: percent or fixed amounts off
 * shipping, off the order, and product discounts. Each result's service comes from
 * PromotionResultServiceFactory and reports the raw figure. Percentages arrive as whole numbers
 * and are divided by 100 before GetDiscount applies them to the shipping charges or to a subtotal
 * of order lines. The obsolete overloads sum across every result of a Promotion. The
 * CustomerOrderPromotion versions use its single PromotionResult and return zero when it is null,
 * and GetAppliedAmountForCustomerOrderPromotion adds their five amounts together.
 */
namespace Jalnotec.Plugins.Utilities
{
    using System;
    using System.Linq;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Plugins.EntityUtilities;
    using Jalnotec.Core.Plugins.PromotionEngine;
    using Jalnotec.Core.Plugins.Utilities;
    using Jalnotec.Core.SystemSetting.Groups.OrderManagement;
    using Jalnotec.Data.Entities;

    public class PromotionAmountProvider : IPromotionAmountProvider, IDependency
    {
        protected readonly CheckoutSettings CheckoutSettings;
        /// <summary>
        /// Lazy, so the order and line utilities are only resolved when a nonzero percent-off-order
        /// amount is computed.
        /// </summary>
        protected readonly Lazy<ICustomerOrderUtilities> CustomerOrderUtilities;
        protected readonly Lazy<IOrderLineUtilities> OrderLineUtilities;
        protected readonly IPromotionResultServiceFactory PromotionResultServiceFactory;

        public PromotionAmountProvider(IPromotionResultServiceFactory promotionResultServiceFactory, CheckoutSettings checkoutSettings, Lazy<ICustomerOrderUtilities> customerOrderUtilities, Lazy<IOrderLineUtilities> orderLineUtilities)
        {
            this.CheckoutSettings = checkoutSettings;
            this.CustomerOrderUtilities = customerOrderUtilities;
            this.OrderLineUtilities = orderLineUtilities;
            this.PromotionResultServiceFactory = promotionResultServiceFactory;
        }

        [Obsolete("Use PercentOffShippingForCustomerOrderPromotion instead.")]
        public decimal PercentOffShipping(Promotion promotion, CustomerOrder customerOrder)
        {
            // The percentages of all results are added before dividing, so results of 10 and 5
            // give 0.15, applied once to ShippingCharges.
            var percent = promotion.PromotionResults.Sum(o => this.PromotionResultServiceFactory.GetPromotionResultService(o).PercentOffShipping(customerOrder)) / 100;
            return Common.Helpers.NumberHelper.GetDiscount(customerOrder.ShippingCharges, percent);
        }

        public decimal PercentOffShippingForCustomerOrderPromotion(CustomerOrderPromotion customerOrderPromotion)
        {
            // A promotion entry without a result contributes nothing, and no service is requested
            // from the factory.
            if (customerOrderPromotion.PromotionResult == null)
            {
                return decimal.Zero;
            }

            // For example, a result reporting 20 becomes 0.20 before it reaches GetDiscount
            // together with the order's ShippingCharges.
            var percent = this.PromotionResultServiceFactory.GetPromotionResultService(customerOrderPromotion.PromotionResult).PercentOffShipping(customerOrderPromotion.CustomerOrder) / 100;
            return Common.Helpers.NumberHelper.GetDiscount(customerOrderPromotion.CustomerOrder.ShippingCharges, percent);
        }

        [Obsolete("Use AmountOffShippingForCustomerOrderPromotion instead.")]
        public decimal AmountOffShipping(Promotion promotion, CustomerOrder customerOrder)
        {
            // Fixed amounts are summed as the services return them, with no division and no clamp.
            return promotion.PromotionResults.Sum(o => this.PromotionResultServiceFactory.GetPromotionResultService(o).AmountOffShipping(customerOrder));
        }

        public decimal AmountOffShippingForCustomerOrderPromotion(CustomerOrderPromotion customerOrderPromotion)
        {
            // Returned as the service reports it; a null result gives zero without touching the
            // factory.
            return customerOrderPromotion.PromotionResult == null ? decimal.Zero : this.PromotionResultServiceFactory.GetPromotionResultService(customerOrderPromotion.PromotionResult).AmountOffShipping(customerOrderPromotion.CustomerOrder);
        }

        [Obsolete("Use PercentOffOrderForCustomerOrderPromotion instead.")]
        public decimal PercentOffOrder(Promotion promotion, CustomerOrder customerOrder, bool includeNonTaxableProducts = true, bool includeStateNonTaxableLines = true, bool includeLocalNonTaxableLines = true)
        {
            // Same summing as PercentOffShipping, but the fraction goes to
            // CalculatePercentOffOrderAmount, which picks the lines and the rounding level.
            var percent = promotion.PromotionResults.Sum(o => this.PromotionResultServiceFactory.GetPromotionResultService(o).PercentOffOrder(customerOrder)) / 100;
            return this.CalculatePercentOffOrderAmount(percent, customerOrder, includeNonTaxableProducts, includeStateNonTaxableLines, includeLocalNonTaxableLines);
        }

        public decimal PercentOffOrderForCustomerOrderPromotion(CustomerOrderPromotion customerOrderPromotion, bool includeNonTaxableProducts = true, bool includeStateNonTaxableLines = true, bool includeLocalNonTaxableLines = true)
        {
            if (customerOrderPromotion.PromotionResult == null)
            {
                return decimal.Zero;
            }

            var percent = this.PromotionResultServiceFactory.GetPromotionResultService(customerOrderPromotion.PromotionResult).PercentOffOrder(customerOrderPromotion.CustomerOrder) / 100;
            return this.CalculatePercentOffOrderAmount(percent, customerOrderPromotion.CustomerOrder, includeNonTaxableProducts, includeStateNonTaxableLines, includeLocalNonTaxableLines);
        }

        private decimal CalculatePercentOffOrderAmount(decimal percentOffOrder, CustomerOrder customerOrder, bool includeNonTaxableProducts = true, bool includeStateNonTaxableLines = true, bool includeLocalNonTaxableLines = true)
        {
            // A zero fraction returns early, so no order lines are loaded and the Lazy services
            // can stay unresolved.
            if (percentOffOrder == decimal.Zero)
            {
                return decimal.Zero;
            }

            // The three flags choose which non-taxable lines make up the base.
            var orderLines = this.CustomerOrderUtilities.Value.GetOrderLinesForSubTotal(customerOrder, includeNonTaxableProducts, includeStateNonTaxableLines, includeLocalNonTaxableLines);

            decimal amount;
            // The rounding level sets where GetDiscount is applied. UnitPrice applies it per
            // unit price and then multiplies by quantity. Orderline applies it per line total. Any
            // other level applies it once to the lines' subtotal. Any rounding inside GetDiscount
            // therefore happens per unit, per line or once.
            switch (this.CheckoutSettings.PromotionRoundingLevel)
            {
                case PromotionRoundingLevel.UnitPrice:
                    // The discount on UnitNetPrice is multiplied by QtyOrdered, so any rounding in
                    // GetDiscount is multiplied by the quantity as well.
                    amount = orderLines.Select(ol => Common.Helpers.NumberHelper.GetDiscount(ol.UnitNetPrice, percentOffOrder) * ol.QtyOrdered).Sum();
                    break;
                case PromotionRoundingLevel.Orderline:
                    amount = orderLines.Select(ol => Common.Helpers.NumberHelper.GetDiscount(this.OrderLineUtilities.Value.GetTotalNetPrice(ol), percentOffOrder)).Sum();
                    break;
                default:
                    // The line totals are summed and passed through RoundCurrency before the
                    // single GetDiscount call.
                    amount = Common.Helpers.NumberHelper.GetDiscount(Common.Helpers.NumberHelper.RoundCurrency(orderLines.Sum(ol => this.OrderLineUtilities.Value.GetTotalNetPrice(ol))), percentOffOrder);
                    break;
            }

            // Any negative amount is returned as zero; no upper cap is applied here.
            return amount < decimal.Zero ? decimal.Zero : amount;
        }

        [Obsolete("Use AmountOffOrderForCustomerOrderPromotion instead.")]
        public decimal AmountOffOrder(Promotion promotion, CustomerOrder customerOrder)
        {
            return promotion.PromotionResults.Sum(o => this.PromotionResultServiceFactory.GetPromotionResultService(o).AmountOffOrder(customerOrder));
        }

        public decimal AmountOffOrderForCustomerOrderPromotion(CustomerOrderPromotion customerOrderPromotion)
        {
            // Fixed order discounts come straight from the result's service, without the zero
            // clamp the percent path applies.
            return customerOrderPromotion.PromotionResult == null ? decimal.Zero : this.PromotionResultServiceFactory.GetPromotionResultService(customerOrderPromotion.PromotionResult).AmountOffOrder(customerOrderPromotion.CustomerOrder);
        }

        [Obsolete("Use ProductDiscountsForCustomerOrderPromotion instead.")]
        public decimal ProductDiscounts(CustomerOrderPromotion customerOrderPromotion)
        {
            // Walks the Promotion's full result list and passes the whole CustomerOrderPromotion
            // to each service, so its own PromotionResult does not narrow the sum here.
            return customerOrderPromotion.Promotion.PromotionResults.Sum(o => this.PromotionResultServiceFactory.GetPromotionResultService(o).ProductDiscount(customerOrderPromotion));
        }

        public decimal ProductDiscountsForCustomerOrderPromotion(CustomerOrderPromotion customerOrderPromotion)
        {
            return customerOrderPromotion.PromotionResult == null ? decimal.Zero : this.PromotionResultServiceFactory.GetPromotionResultService(customerOrderPromotion.PromotionResult).ProductDiscount(customerOrderPromotion);
        }

        [Obsolete("Use GetAppliedAmountForCustomerOrderPromotion instead.")]
        public decimal GetAppliedAmount(CustomerOrderPromotion customerOrderPromotion, string promotionResultType)
        {
            // Passes straight through to the newer method with the same arguments.
            return this.GetAppliedAmountForCustomerOrderPromotion(customerOrderPromotion, promotionResultType);
        }

        public decimal GetAppliedAmountForCustomerOrderPromotion(CustomerOrderPromotion customerOrderPromotion, string promotionResultType)
        {
            // The percent-off-order term uses the default flags, so all non-taxable lines are in
            // its base; each term is zero when PromotionResult is null.
            var appliedAmount = this.AmountOffOrderForCustomerOrderPromotion(customerOrderPromotion) + this.PercentOffOrderForCustomerOrderPromotion(customerOrderPromotion) + this.AmountOffShippingForCustomerOrderPromotion(customerOrderPromotion) + this.PercentOffShippingForCustomerOrderPromotion(customerOrderPromotion) + this.ProductDiscountsForCustomerOrderPromotion(customerOrderPromotion);
            return appliedAmount;
        }
    }
}
