namespace Jalnotec.Cart.Services.Pipelines.Pipes.CalculateHandling
{
    using Jalnotec.Cart.Services.Pipelines.Parameters;
    using Jalnotec.Cart.Services.Pipelines.Results;
    using Jalnotec.Common.Helpers;
    using Jalnotec.Core.Extensions;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Plugins.EntityUtilities;
    using Jalnotec.Core.Plugins.Pipelines;
    using Jalnotec.Core.SystemSetting.Groups.Shipping;

    /// <summary>
    /// Calculate the amount - Used when calculating handling.
    /// </summary>
    public sealed class CalculateAmount : IPipe<CalculateHandlingParameter, CalculateHandlingResult>
    {
        private readonly ShippingGeneralSettings shippingGeneralSettings;
        private readonly IOrderLineUtilities orderLineUtilities;
        private readonly IProductUtilities productUtilities;

        public CalculateAmount(ShippingGeneralSettings shippingGeneralSettings, IOrderLineUtilities orderLineUtilities, IProductUtilities productUtilities)
        {
            this.shippingGeneralSettings = shippingGeneralSettings;
            this.orderLineUtilities = orderLineUtilities;
            this.productUtilities = productUtilities;
        }

        /// <summary>
        /// Gets the order in which this pipe will be executed - This number determines if the pipe gets executed before or after other pipes.
        /// </summary>
        public int Order => 200;

        /// <summary>
        /// Executes <see cref="IPipe{CalculateHandlingParameter, CalculateHandlingResult}" />.
        /// </summary>
        /// <param name="unitOfWork">The <see cref="IUnitOfWork" />.</param>
        /// <param name="parameter">The <see cref="CalculateHandlingParameter" />.</param>
        /// <param name="result">The <see cref="CalculateHandlingResult" />.</param>
        /// <returns>The <see cref="CalculateHandlingResult" />.</returns>
        public CalculateHandlingResult Execute(IUnitOfWork unitOfWork, CalculateHandlingParameter parameter, CalculateHandlingResult result)
        {
            var cart = parameter.Cart;

            // Only the amount method is worked out here; otherwise the charge stays at the
            // zero set earlier.
            if (result.IsCalculationNeeded is false || this.shippingGeneralSettings.HandlingCalculation != HandlingCalculationType.Amount)
            {
                return result;
            }

            // -1 means no line had an override yet, which tells "no overrides" apart from
            // overrides that add up to zero.
            var fixedHandlingCharge = -1.0M;
            var allowFreeHandling = true;

            foreach (var orderLine in cart.OrderLines)
            {
                if (this.orderLineUtilities.GetIsActive(orderLine) is false ||
                    (cart.Type != "Quote" && this.productUtilities.IsQuoteRequired(orderLine.Product)))
                {
                    continue;
                }

                // A null override also counts here, so only lines with an explicit zero override
                // keep handling free.
                if (orderLine.Product.HandlingAmountOverride != 0.0M)
                {
                    allowFreeHandling = false;
                }

                if (orderLine.Product.HandlingAmountOverride.HasValue is false)
                {
                    continue;
                }

                if (fixedHandlingCharge == -1.0M)
                {
                    fixedHandlingCharge = 0.0M;
                }

                // E.g. an override of 2.50 on 4 units gives 10.00 when multiplying by quantity,
                // else 2.50.
                fixedHandlingCharge += orderLine.Product.HandlingAmountOverride.Value * (this.shippingGeneralSettings.HandlingAmountMultiplyByQtyOrdered ? orderLine.QtyOrdered : 1);
            }

            // Free only when every counted line had a zero override, or no line was counted at
            // all.
            if (allowFreeHandling)
            {
                cart.HandlingCharges = 0.0M;
                return result;
            }

            if (fixedHandlingCharge != -1.0M)
            {
                cart.HandlingCharges = fixedHandlingCharge;
            }

            if (cart.ShipTo?.State != null)
            {
                // The regional amount is added on top of any override total.
                cart.HandlingCharges += cart.ShipTo.State.HandlingAmount;
            }

            // When the sum is still zero, the default amount applies instead.
            if (cart.HandlingCharges == 0.0M)
            {
                cart.HandlingCharges = this.shippingGeneralSettings.HandlingAmount;
            }

            cart.HandlingCharges = NumberHelper.RoundCurrency(cart.HandlingCharges);
            return result;
        }
    }
}
