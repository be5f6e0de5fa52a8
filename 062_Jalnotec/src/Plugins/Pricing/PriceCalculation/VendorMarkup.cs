using System;

using Jalnotec.Common.Extensions;
using Jalnotec.Data.Entities;
using Jalnotec.Plugins.Pricing;

namespace Jalnotec.Plugins.Pricing.PriceCalculation
{
    /// <summary>
    /// Vendor Markup (VMU) pricing.
    /// </summary>
    public class VendorMarkup : IPriceCalculation
    {
        public virtual bool AdjustsForUom => false;
        
        /// <summary>
        /// Verifies if the bracket matches the calculation.
        /// </summary>
        public bool IsMatch(PriceData priceData)
        {
            return priceData.PriceBracket.PriceBasis.Equals("VMU", StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Calculates the price of the product based on the price parameters.
        /// </summary>
        public decimal CalculatePrice(PriceData priceData)
        {
            var price = 0m;

            // The price stays 0 when the vendor is missing or the markup or basis is negative.
            if (priceData.Product.Vendor != null && priceData.Product.Vendor.RegularMarkup >= 0 && priceData.TempBasis >= 0) {
                // Example: basis 20, markup 15 gives 3. With qty 2 the result is (40.00 + 6.00) /
                // 2 = 23.
                var multipled = Math.Round(priceData.TempBasis * (priceData.Product.Vendor.RegularMarkup / 100), 5, MidpointRounding.AwayFromZero);
                price = ((Math.Round(priceData.TempBasis * priceData.PricingServiceParameter.QtyOrdered, 2, MidpointRounding.AwayFromZero)
                        + Math.Round(multipled * priceData.PricingServiceParameter.QtyOrdered, 2, MidpointRounding.AwayFromZero))
                    / priceData.PricingServiceParameter.QtyOrdered);
            }

            return price;
        }

    }
}
