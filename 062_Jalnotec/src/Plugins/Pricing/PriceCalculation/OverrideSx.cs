using System;
using Jalnotec.Plugins.Pricing;

namespace Jalnotec.Plugins.Pricing.PriceCalculation
{
    /// <summary>
    /// V1: Calculate a customer specific price for a fixed (SX)
    ///
    /// This pricing strategy calculates the price of the product based on the price bracket amount extended price of EAC and XPGP.
    /// </summary>
    public class OverrideSx : PriceCalculationBaseSx
    {
        public override bool AdjustsForUom => false;

        /// <summary>
        /// Verifies if the bracket matches the calculation.
        /// </summary>
        public override bool IsMatch(PriceData priceData)
        {
            return priceData.PriceBracket.PriceBasis.Equals("O", StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Calculates the price of the product based on the price parameters.
        /// </summary>
        public override decimal CalculatePrice(PriceData priceData)
        {
            // A zero amount means no fixed price is set, so the base calculation applies instead.
            if (priceData.PriceBracket.Amount == decimal.Zero)
            {
                return base.CalculatePrice(priceData);
            }

            var priceRounding = new PriceRounding(null);
            var discount = priceData.GetDiscount();
            // The bracket amount is the unit price itself, rounded per the flags.
            var price = priceRounding.Round(priceData.PriceBracket.Amount, priceData.CalculationFlags);

            // The discount is applied as a difference added back. Example: price 50, discount 0.9
            // gives -5, so the result is 45. Quantity is not involved.
            var multipled = price * discount - price;
            multipled = Math.Round(multipled, 5, MidpointRounding.AwayFromZero);

            return Math.Round(price, 2, MidpointRounding.AwayFromZero)
                   + Math.Round(multipled, 2, MidpointRounding.AwayFromZero);
        }
    }
}
