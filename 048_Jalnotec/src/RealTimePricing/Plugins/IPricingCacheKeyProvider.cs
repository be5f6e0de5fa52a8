using Jalnotec.Core.Context;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.Pricing;
using System;

namespace Jalnotec.RealTimePricing.Plugins
{
    /// <summary>
    /// An implementation of the plugin that is used to obtain the key that caches real-time pricing information.
    /// </summary>
    /// <remarks>
    /// This class is hooked into <see cref="T:Jalnotec.Core.Interfaces.Dependency.IDependency" /> and <see cref="T:Jalnotec.Core.Interfaces.Dependency.IExtension" />.
    /// </remarks>
    public interface IPricingCacheKeyProvider : IDependency, IExtension
    {
        /// <summary>
        /// Builds the pricing cache key. The warehouse, bill-to and site context must all be part
        /// of it, or different customers would share a cached price.
        /// </summary>
        string GetCacheKey(ProductPriceParameter productPriceParameter, string pricingWarehouse, Guid? pricingBillToId, ISiteContext siteContext);
    }
}
