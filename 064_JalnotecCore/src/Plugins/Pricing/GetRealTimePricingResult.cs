/*
 * Holds the output of real-time pricing: price DTOs and displayable price parameters, each keyed
 * by Guid.
 */
namespace Jalnotec.Core.Plugins.Pricing
{
    using System;
    using System.Collections.Generic;
    using Jalnotec.Core.Services;

    public class GetRealTimePricingResult : ResultBase
    {
        /// <summary>
        /// Starts as an empty dictionary, so entries can be added without a null check.
        /// </summary>
        public virtual IDictionary<Guid, ProductPriceDto> RealTimePricingResults { get; set; } = new Dictionary<Guid, ProductPriceDto>();

        public IDictionary<Guid, ProductPriceParameter> DisplayableProductPriceParameters { get; set; }
    }
}
