using System;
using Jalnotec.Plugins.Pricing;

namespace Jalnotec.Plugins.Pricing.PriceCalculation
{
    /// <summary>
    /// V1: Calculate a custom price against a fixed list price or base cost(SX)
    ///
    /// This pricing strategy calculates the price of the product based on the list price or base cost of the product multiplied by EAC and XPGP.
    /// </summary>
    public class PriceCalculationBaseSx : IPriceCalculation
    {
        /// <summary>
        /// Subclasses inherit UOM adjustment unless they override it, as OverrideSx does.
        /// </summary>
        public virtual bool AdjustsForUom => true;

        /// <summary>
        /// Verifies if the bracket matches the calculation.
        /// </summary>
        public virtual bool IsMatch(PriceData priceData)
        {
            // This base never matches by itself. Only subclasses select brackets.
            return false;
        }

        /// <summary>
        /// Calculates the price of the product based on the price parameters.
        /// </summary>
        public virtual decimal CalculatePrice(PriceData priceData)
        {
            var price = 0m;

            // Only a zero bracket amount produces a price here. Any other amount returns 0.
            if (priceData.PriceBracket.Amount == decimal.Zero)
            {

                // BasePrice, not TempBasis, is the source. Example: BasePrice 20, discount 0.95,
                // qty 2 gives (40.00 - 2.00) / 2 = 19.
                var multipled = priceData.BasePrice * priceData.GetDiscount() - priceData.BasePrice;
                multipled = Math.Round(multipled, 5, MidpointRounding.AwayFromZero);

                price = ((Math.Round(priceData.BasePrice * priceData.PricingServiceParameter.QtyOrdered, 2, MidpointRounding.AwayFromZero)
                        + Math.Round(multipled * priceData.PricingServiceParameter.QtyOrdered, 2, MidpointRounding.AwayFromZero))
                    / priceData.PricingServiceParameter.QtyOrdered);

                return price;
            }

            return price;
        }

    }
}
