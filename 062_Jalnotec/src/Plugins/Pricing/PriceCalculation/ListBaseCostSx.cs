using System;
using System.Collections.Generic;
using System.Linq;
using Jalnotec.Plugins.Pricing;

namespace Jalnotec.Plugins.Pricing.PriceCalculation
{
    /// <summary>
    /// V1: Calculate a custom price against a fixed list price or base cost
    ///
    /// This pricing strategy calculates the price of the product based on the list price or base cost of the product multiplied by EAC and XPGP.
    /// </summary>
    public class ListBaseCostSx : PriceCalculationBaseSx
    {
        /// <summary>
        /// Verifies if the bracket matches the calculation.
        /// </summary>
        public override bool IsMatch(PriceData priceData)
        {
            // Contains is a substring test, so any basis holding "L", "B" or "C" matches,
            // including multi-letter codes such as "CLB".
            return new List<string> { "L", "B", "C" }.Any(pb => priceData.PriceBracket.PriceBasis.Contains(pb));
        }

        /// <summary>
        /// Calculates the price of the product based on the price parameters.
        /// </summary>
        public override decimal CalculatePrice(PriceData priceData)
        {
            // A zero amount falls back to the base class, which prices from BasePrice instead of
            // TempBasis.
            if (priceData.PriceBracket.Amount == decimal.Zero)
            {
                return base.CalculatePrice(priceData);
            }

            // The amount is a percent of the basis. Example: basis 10, amount 120, discount 1
            // gives 2. With qty 1 the result is 12.
            var multipled = priceData.TempBasis * (priceData.PriceBracket.Amount / 100) * priceData.GetDiscount() - priceData.TempBasis;
            multipled = Math.Round(multipled, 5, MidpointRounding.AwayFromZero);

            return ((Math.Round(priceData.TempBasis * priceData.PricingServiceParameter.QtyOrdered, 2, MidpointRounding.AwayFromZero)
                    + Math.Round(multipled * priceData.PricingServiceParameter.QtyOrdered, 2, MidpointRounding.AwayFromZero))
                / priceData.PricingServiceParameter.QtyOrdered);
        }
    }
}
