using System;
using Jalnotec.Plugins.Pricing;

namespace Jalnotec.Plugins.Pricing.PriceCalculation
{
    /// <summary>
    /// Margin (M) pricing.
    /// </summary>
    public class Margin : IPriceCalculation
    {
        public virtual bool AdjustsForUom => false;

        /// <summary>
        /// Verifies if the bracket matches the calculation.
        /// </summary>
        public bool IsMatch(PriceData priceData)
        {
            return priceData.PriceBracket.PriceBasis.Equals("M", StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Calculates the price of the product based on the price parameters.
        /// </summary>
        public decimal CalculatePrice(PriceData priceData)
        {
            var price = 0m;

            // "A" adds the amount and "P" treats it as a margin percent. Any other type uses the
            // list price. The result is not rounded.
            if (priceData.PriceBracket.AdjustmentType.Equals("A", StringComparison.OrdinalIgnoreCase)) {
                price = priceData.TempBasis + priceData.PriceBracket.Amount;
            } else if (priceData.PriceBracket.AdjustmentType.Equals("P", StringComparison.OrdinalIgnoreCase)) {
                // Example: basis 75, amount 25 gives 75 / 0.75 = 100. An amount of 100 divides by
                // zero.
                price = priceData.TempBasis / (1 - (priceData.PriceBracket.Amount / 100));
            } else {
                price = priceData.Product.BasicListPrice;
            }

            return price;
        }
    }
}
