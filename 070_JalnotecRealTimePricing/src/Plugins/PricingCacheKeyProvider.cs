/*
 * Builds a string cache key for a product price lookup. It joins, with no separators, the product,
 * unit of measure, formatted quantity, warehouse, bill-to, ship-to details, currency and a hash of
 * the configuration GUIDs.
 */
using Jalnotec.Core.Context;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.Pricing;
using System;
using System.Collections.Generic;

namespace Jalnotec.RealTimePricing.Plugins
{
    public sealed class PricingCacheKeyProvider : IPricingCacheKeyProvider, IDependency, IExtension
    {
        public string GetCacheKey(
          ProductPriceParameter productPriceParameter,
          string pricingWarehouse,
          Guid? pricingBillToId,
          ISiteContext siteContext)
        {
            // Sorting first means the same set of configuration GUIDs, given in any order, yields
            // the same hashed part.
            List<Guid> configuration = productPriceParameter.Configuration;
            if (configuration != null)
                configuration.Sort();
            string[] keyParts = new string[11];
            keyParts[0] = "ProductPriceParameter_";
            keyParts[1] = productPriceParameter.ProductId;
            keyParts[2] = productPriceParameter.UnitOfMeasure;
            keyParts[3] = productPriceParameter.QtyOrdered.ToString("N");
            keyParts[4] = pricingWarehouse;
            // A null bill-to id gives an empty string here. A null ship-to, country, state or
            // currency gives a null part through the ?. chain, and Concat treats null parts as
            // empty.
            keyParts[5] = pricingBillToId.ToString();
            keyParts[6] = siteContext.ShipTo?.Id.ToString();
            keyParts[7] = siteContext.ShipTo?.Country?.DefaultVatCodeId.ToString();
            keyParts[8] = siteContext.ShipTo?.State?.TaxCode;
            keyParts[9] = siteContext.CurrencyDto?.Id.ToString();
            // A null configuration contributes an empty part. Otherwise the sorted GUIDs are
            // joined with no separator and passed through Md5Hash.
            keyParts[10] = configuration == null ? "" : string.Join("", configuration).Md5Hash();
            return string.Concat(keyParts);
        }
    }
}
