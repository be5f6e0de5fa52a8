/*
 * Real-time pricing request mapping Guid keys to per-product price inputs, built on ParameterBase.
 */
using System;
using System.Collections.Generic;
using Jalnotec.Core.Services;

namespace Jalnotec.Core.Plugins.Pricing
{
    public class GetRealTimePricingParameter : ParameterBase
    {
        public IDictionary<Guid, ProductPriceParameter> ProductPriceParameters { get; set; }
    }
}
