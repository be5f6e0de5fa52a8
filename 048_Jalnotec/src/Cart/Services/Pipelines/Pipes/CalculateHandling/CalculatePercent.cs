/*
 * Computes cart handling charges as a percentage of the order subtotal after order discounts. This
 * happens only when handling calculation is set to Percent and result.IsCalculationNeeded is true.
 * The percentages can come from products' HandlingAmountOverride, the ship-to state's
 * HandlingAmount and the general HandlingAmount setting. The total is rounded as currency at the
 * end.
 */
namespace Jalnotec.Cart.Services.Pipelines.Pipes.CalculateHandling
{
    using Jalnotec.Cart.Services.Pipelines.Parameters;
    using Jalnotec.Cart.Services.Pipelines.Results;
    using Jalnotec.Common.Helpers;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Plugins.EntityUtilities;
    using Jalnotec.Core.Plugins.Pipelines;
    using Jalnotec.Core.SystemSetting.Groups.Shipping;

    public sealed class CalculatePercent : IPipe<CalculateHandlingParameter, CalculateHandlingResult>
    {
        private readonly ShippingGeneralSettings shippingGeneralSettings;
        private readonly IOrderLineUtilities orderLineUtilities;
        private readonly ICustomerOrderUtilities customerOrderUtilities;
        private readonly IProductUtilities productUtilities;

        public CalculatePercent(
            ShippingGeneralSettings shippingGeneralSettings,
            IOrderLineUtilities orderLineUtilities,
            ICustomerOrderUtilities customerOrderUtilities,
            IProductUtilities productUtilities)
        {
            this.shippingGeneralSettings = shippingGeneralSettings;
            this.orderLineUtilities = orderLineUtilities;
            this.customerOrderUtilities = customerOrderUtilities;
            this.productUtilities = productUtilities;
        }

        public int Order
        {
            get { return 300; }
        }

        public CalculateHandlingResult Execute(IUnitOfWork unitOfWork, CalculateHandlingParameter parameter, CalculateHandlingResult result)
        {
            var parameterCart = parameter.Cart;
            if (!result.IsCalculationNeeded ||
                this.shippingGeneralSettings.HandlingCalculation != HandlingCalculationType.Percent)
            {
                return result;
            }

            // -1 marks that no product override has been seen.
            var productHandlingAmount = -1M;
            // This stays true only if every counted line's product has an override of exactly 0,
            // or if no line is counted.
            var haveAllLineOverride = true;
            foreach (var orderLine in parameterCart.OrderLines)
            {
                // Inactive lines are left out, and so are lines whose product requires a quote,
                // unless the cart itself is a Quote.
                if (!this.orderLineUtilities.GetIsActive(orderLine) ||
                    parameterCart.Type != "Quote" && this.productUtilities.IsQuoteRequired(orderLine.Product))
                {
                    continue;
                }

                if (orderLine.Product?.HandlingAmountOverride != 0)
                {
                    haveAllLineOverride = false;
                }

                // Each line with an override replaces the amount, so only the last such line
                // counts; subtotal 200 and override 5 give 10.
                if (orderLine.Product?.HandlingAmountOverride != null)
                {
                    productHandlingAmount = this.customerOrderUtilities.GetOrderSubtotalWithOrderDiscounts(parameterCart) * (orderLine.Product.HandlingAmountOverride.Value / 100);
                }
            }

            // All-zero overrides, or no counted lines, mean no handling at all.
            if (haveAllLineOverride)
            {
                parameterCart.HandlingCharges = 0M;
                return result;
            }

            // Without any product override, the cart's existing HandlingCharges is the starting
            // value.
            if (productHandlingAmount != -1)
            {
                parameterCart.HandlingCharges = productHandlingAmount;
            }

            // The ship-to state's percentage is added on top; subtotal 200, product amount 10 and
            // state 2 give 14.
            if (parameterCart.ShipTo?.State != null)
            {
                parameterCart.HandlingCharges += this.customerOrderUtilities.GetOrderSubtotalWithOrderDiscounts(parameterCart) * (parameterCart.ShipTo.State.HandlingAmount / 100);
            }

            // The general setting applies only when the total so far is exactly 0; subtotal 200
            // and setting 3 give 6.
            if (parameterCart.HandlingCharges == 0)
            {
                parameterCart.HandlingCharges = this.customerOrderUtilities.GetOrderSubtotalWithOrderDiscounts(parameterCart) * (this.shippingGeneralSettings.HandlingAmount / 100);
            }

            parameterCart.HandlingCharges = NumberHelper.RoundCurrency(parameterCart.HandlingCharges);

            return result;
        }
    }
}
