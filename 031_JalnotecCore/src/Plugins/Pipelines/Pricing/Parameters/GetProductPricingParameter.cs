/*
 * Product pricing request holding pricing service parameters keyed by Guid. Real-time pricing is
 * on unless the constructor is passed false.
 */
using System;
using System.Collections.Generic;
using Jalnotec.Core.Interfaces.Plugins.Pricing;

namespace Jalnotec.Core.Plugins.Pipelines.Pricing.Parameters
{
    public class GetProductPricingParameter : PipeParameterBase
    {
        public GetProductPricingParameter(bool performRealTimePricing = true)
        {
            this.PerformRealTimePricing = performRealTimePricing;
        }

        /// <summary>
        /// Starts null, because nothing here creates the dictionary.
        /// </summary>
        public IDictionary<Guid, PricingServiceParameter> PricingServiceParameters { get; set; }

        public bool PerformRealTimePricing { get; set; }
    }
}
