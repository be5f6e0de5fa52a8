/*
 * Declares an extension that turns pricing inputs into a string cache key.
 */
using System;
using Jalnotec.Core.Context;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.Pricing;

namespace Jalnotec.RealTimePricing.Plugins
{
    public interface IPricingCacheKeyProvider : IDependency, IExtension
    {
        /// <summary>
        /// The bill-to id may be null.
        /// </summary>
        string GetCacheKey(ProductPriceParameter productPriceParameter, string pricingWarehouse, Guid? pricingBillToId, ISiteContext siteContext);
    }
}
