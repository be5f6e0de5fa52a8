/*
 * Real-time pricing result mapping Guid keys to computed product price data.
 */
using System;
using System.Collections.Generic;
using Jalnotec.Core.Services;

namespace Jalnotec.Core.Plugins.Pricing
{
    public class GetRealTimePricingResult : ResultBase
    {
        public virtual IDictionary<Guid, ProductPriceDto> RealTimePricingResults { get; set; }
    }
}
