using System;
using System.Collections.Generic;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Interfaces.Plugins.Pricing;
using Jalnotec.Core.Plugins.Pricing;

namespace Jalnotec.RealTimePricing.Engines
{
    /// <summary>
    /// The engine that calls workflows for getting real-time pricing.
    /// </summary>
    /// <remarks>
    /// This class is hooked into <see cref="T:Jalnotec.Core.Interfaces.Dependency.IDependency" />.
    /// </remarks>
    public interface IRealTimePricingEngine : IDependency
    {
        /// <summary>
        /// Prices many products in one call. The result is keyed by the price parameter object, so
        /// lookups depend on that type's equality.
        /// </summary>
        IDictionary<ProductPriceParameter, PricingServiceResult> GetPricingResultsForProductList(IDictionary<Guid, ProductPriceParameter> productPriceParameters);
    }
}
