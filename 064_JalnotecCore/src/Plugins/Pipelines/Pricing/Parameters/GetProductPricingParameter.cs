/*
 * Pipe parameter holding pricing service parameters keyed by Guid, with a real-time pricing flag.
 */
using System;
using System.Collections.Generic;
using Jalnotec.Core.Interfaces.Plugins.Pricing;

namespace Jalnotec.Core.Plugins.Pipelines.Pricing.Parameters
{
    public class GetProductPricingParameter : PipeParameterBase
    {
        /// <summary>
        /// The flag defaults to true; no dictionary is created here, so PricingServiceParameters
        /// starts null.
        /// </summary>
        public GetProductPricingParameter(bool performRealTimePricing = true)
        {
            PerformRealTimePricing = performRealTimePricing;
        }

        public IDictionary<Guid, PricingServiceParameter> PricingServiceParameters { get; set; }

        public bool PerformRealTimePricing { get; set; }
    }
}
