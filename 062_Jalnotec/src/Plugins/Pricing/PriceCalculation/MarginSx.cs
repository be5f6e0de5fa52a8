using System;
using Jalnotec.Plugins.Pricing;

namespace Jalnotec.Plugins.Pricing.PriceCalculation
{
    /// <summary>
    /// V1: Calculate a customer-specific price for margin percentage pricing (SX)
    ///
    /// This pricing strategy calculates the price of the product based on margin of the list price or base cost of the product multiplied by EAC and XPGP.
    /// </summary>
    public class MarginSx : PriceCalculationBaseSx
    {
        /// <summary>
        /// Verifies if the bracket matches the calculation.
        /// </summary>
        public override bool IsMatch(PriceData priceData)
        {
            return priceData.PriceBracket.PriceBasis.Equals("M", StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Calculates the price of the product based on the price parameters.
        /// </summary>
        public override decimal CalculatePrice(PriceData priceData)
        {
            // A zero amount falls back to the BasePrice calculation in the base class.
            if (priceData.PriceBracket.Amount == decimal.Zero)
            {
                return base.CalculatePrice(priceData);
            }

            // Margin pricing divides the basis by one minus the amount. Example: basis 8, amount
            // 20 gives 10 - 8 = 2, so the price is 10. An amount of 100 divides by zero.
            var multipled = priceData.TempBasis / (1 - (priceData.PriceBracket.Amount / 100)) * priceData.GetDiscount() - priceData.TempBasis;
            multipled = Math.Round(multipled, 5, MidpointRounding.AwayFromZero);

            return ((Math.Round(priceData.TempBasis * priceData.PricingServiceParameter.QtyOrdered, 2, MidpointRounding.AwayFromZero)
                    + Math.Round(multipled * priceData.PricingServiceParameter.QtyOrdered, 2, MidpointRounding.AwayFromZero))
                / priceData.PricingServiceParameter.QtyOrdered);
        }
    }
}
