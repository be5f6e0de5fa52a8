/*
 * Pipe result mapping Guid keys to ProductPriceDto; the dictionary starts null until assigned.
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
