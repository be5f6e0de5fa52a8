using System;
using System.Collections.Generic;
using System.Linq;
using Jalnotec.Plugins.Pricing;

namespace Jalnotec.Plugins.Pricing.PriceCalculation
{
    /// <summary>
    /// Markup pricing.
    /// </summary>
    public class Markup : IPriceCalculation
    {
        public virtual bool AdjustsForUom => false;

        /// <summary>
        /// Verifies if the bracket matches the calculation.
        /// </summary>
        public bool IsMatch(PriceData priceData)
        {
            // Unlike the Sx variants, this is an exact match on the code, ignoring case.
            return new List<string> { "C", "MU", "L", "P1", "P2", "P3", "P4", "P5", "P6" }.Any(pb => priceData.PriceBracket.PriceBasis.Equals(pb, StringComparison.OrdinalIgnoreCase));
        }


        /// <summary>
        /// Calculates the price of the product based on the price parameters.
        /// </summary>
        public decimal CalculatePrice(PriceData priceData)
        {
            var price = 0m;

            if (priceData.PriceBracket.AdjustmentType.Equals("A", StringComparison.OrdinalIgnoreCase)) {
                price = priceData.TempBasis + priceData.PriceBracket.Amount;
            } else if (priceData.PriceBracket.AdjustmentType.Equals("P", StringComparison.OrdinalIgnoreCase)) {
                // Example: basis 40, amount 25 gives 40 * 1.25 = 50.
                price = priceData.TempBasis * (1 + (priceData.PriceBracket.Amount / 100));
            } else {
                price = priceData.Product.BasicListPrice;
            }

            return price;
        }
    }
}
