/*
 * Bundles the site context, the list of per-product availability inputs and the product settings
 * for one batch availability call. PopulateAvailabilities in the styles pipeline builds it from
 * the styled children that have inventory.
 */
using System.Collections.Generic;
using Jalnotec.Catalog.Services.Dtos;
using Jalnotec.Catalog.Services.Results;
using Jalnotec.Core.Context;
using Jalnotec.Core.Plugins.Pipelines;

namespace Jalnotec.Catalog.Services.Pipelines.Parameters
{
    public class PopulateAvailabilitiesParameter : PipeParameterBase
    {
        public PopulateAvailabilitiesParameter(ISiteContext siteContext, IList<ProductAvailabilityParameterDto> productAvailabilityParameterDtos, GetProductSettingsResult productSettingsResult)
        {
            this.SiteContext = siteContext;
            this.ProductAvailabilityParameterDtos = productAvailabilityParameterDtos;
            this.GetProductSettingsResult = productSettingsResult;
        }

        public ISiteContext SiteContext { get; set; }

        /// <summary>
        /// Each entry pairs a product with its available quantity.
        /// </summary>
        public IList<ProductAvailabilityParameterDto> ProductAvailabilityParameterDtos { get; set; }

        public GetProductSettingsResult GetProductSettingsResult { get; set; }
    }
}
