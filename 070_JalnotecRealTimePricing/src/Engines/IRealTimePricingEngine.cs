/*
 * Declares the contract for an engine that prices a batch of products in one call.
 */
using System;
using System.Collections.Generic;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Interfaces.Plugins.Pricing;
using Jalnotec.Core.Plugins.Pricing;

namespace Jalnotec.RealTimePricing.Engines
{
    public interface IRealTimePricingEngine : IDependency
    {
        /// <summary>
        /// Input is keyed by Guid, but results come back keyed by each ProductPriceParameter.
        /// </summary>
        IDictionary<ProductPriceParameter, PricingServiceResult> GetPricingResultsForProductList(
            IDictionary<Guid, ProductPriceParameter> productPriceParameters);
    }
}
