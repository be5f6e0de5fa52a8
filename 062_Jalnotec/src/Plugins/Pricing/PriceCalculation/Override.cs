using System;
using Jalnotec.Plugins.Pricing;

namespace Jalnotec.Plugins.Pricing.PriceCalculation {
    /// <summary>
    /// Override (O) pricing.
    /// </summary>
    public class Override : IPriceCalculation
    {
        public virtual bool AdjustsForUom => true;

        /// <summary>
        /// Verifies if the bracket matches the calculation.
        /// </summary>
        public bool IsMatch(PriceData priceData)
        {
            // This applies only to "O" brackets with adjustment type "A".
            return priceData.PriceBracket.PriceBasis.Equals("O", StringComparison.OrdinalIgnoreCase) && priceData.PriceBracket.AdjustmentType.Equals("A", StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Calculates the price of the product based on the price parameters.
        /// </summary>
        public decimal CalculatePrice(PriceData priceData)
        {
            // The bracket amount is returned unchanged and unrounded as the unit price.
            return priceData.PriceBracket.Amount;
        }
    }
}
