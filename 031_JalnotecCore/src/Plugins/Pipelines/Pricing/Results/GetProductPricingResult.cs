/*
 * Product pricing pipeline result holding computed price data for each Guid key.
 */
using System;
using System.Collections.Generic;
using Jalnotec.Core.Plugins.Pricing;

namespace Jalnotec.Core.Plugins.Pipelines.Pricing.Results
{
    public class GetProductPricingResult : PipeResultBase
    {
        public virtual IDictionary<Guid, ProductPriceDto> ProductPriceDtos { get; set; }
    }
}
