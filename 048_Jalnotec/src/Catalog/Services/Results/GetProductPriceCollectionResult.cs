/*
 * Gathers pricing data: each price parameter mapped to its product, pricing service parameters
 * keyed by Guid, the resulting read-only price DTOs and the product pricing result. Both
 * dictionaries start empty.
 */
namespace Jalnotec.Catalog.Services.Results
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;

    using Jalnotec.Catalog.Services.Parameters;
    using Jalnotec.Core.Interfaces.Plugins.Pricing;
    using Jalnotec.Core.Plugins.Pipelines.Pricing.Results;
    using Jalnotec.Core.Plugins.Pricing;
    using Jalnotec.Core.Services;
    using Jalnotec.Data.Entities;

    public class GetProductPriceCollectionResult : ResultBase
    {
        /// <summary>
        /// Keyed by the parameter object itself, so lookups depend on how GetProductPriceParameter
        /// defines equality.
        /// </summary>
        public virtual IDictionary<GetProductPriceParameter, Product> GetProductPriceParameterProducts { get; set; } = new Dictionary<GetProductPriceParameter, Product>();

        public virtual Dictionary<Guid, PricingServiceParameter> PricingServiceParameters { get; set; } = new Dictionary<Guid, PricingServiceParameter>();

        public virtual ReadOnlyCollection<ProductPriceDto> ProductPriceDtos { get; set; }

        public virtual GetProductPricingResult GetProductPricingResult { get; set; }
    }
}
