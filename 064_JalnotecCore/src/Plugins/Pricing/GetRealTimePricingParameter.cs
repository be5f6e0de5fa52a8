/*
 * Holds input for real-time pricing: product price parameters keyed by Guid.
 */
namespace Jalnotec.Core.Plugins.Pricing
{
    using System;
    using System.Collections.Generic;
    using Jalnotec.Core.Services;

    public class GetRealTimePricingParameter : ParameterBase
    {
        public IDictionary<Guid, ProductPriceParameter> ProductPriceParameters { get; set; }
    }
}
