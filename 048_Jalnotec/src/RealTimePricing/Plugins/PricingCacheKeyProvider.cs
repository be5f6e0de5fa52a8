/*
 * Builds the cache key for one product price lookup by joining the product, unit, quantity,
 * warehouse, bill-to, ship-to tax details and currency with a hash of the sorted configuration.
 */
using System;
using Jalnotec.Core.Context;
using Jalnotec.Core.Plugins.Pricing;

namespace Jalnotec.RealTimePricing.Plugins
{
    public sealed class PricingCacheKeyProvider : IPricingCacheKeyProvider
    {
        public string GetCacheKey(ProductPriceParameter productPriceParameter, string pricingWarehouse, Guid? pricingBillToId, ISiteContext siteContext)
        {
            var configuration = productPriceParameter.Configuration;
            // Sorting in place means two configurations with the same entries in a different order
            // hash to the same key. This changes the caller's list.
            configuration?.Sort();

            // Null parts add nothing to the key. The "N" format makes the quantity text depend on
            // the current culture, for example 1234 becomes "1,234.00" under en-US.
            return "ProductPriceParameter_" + productPriceParameter.ProductId + productPriceParameter.UnitOfMeasure + productPriceParameter.QtyOrdered.ToString("N") + pricingWarehouse + pricingBillToId + siteContext.ShipTo?.Id + siteContext.ShipTo?.Country?.DefaultVatCodeId + siteContext.ShipTo?.State?.TaxCode + siteContext.CurrencyDto?.Id + (configuration == null ? string.Empty : string.Join(string.Empty, configuration).Md5Hash());
        }
    }
}
