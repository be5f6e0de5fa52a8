/*
 * Input for CanAddToCart, taking a product DTO, product settings and a flag through the
 * constructor; all three stay writable afterward.
 */
using Jalnotec.Catalog.Services.Dtos;
using Jalnotec.Catalog.Services.Results;
using Jalnotec.Core.Plugins.Pipelines;

namespace Jalnotec.Catalog.Services.Pipelines.Parameters
{
    public class CanAddToCartParameter : PipeParameterBase
    {
        public CanAddToCartParameter(ProductDto productDto, GetProductSettingsResult getProductSettingsResult, bool ignoreIsConfigured)
        {
            this.ProductDto = productDto;
            this.GetProductSettingsResult = getProductSettingsResult;
            this.IgnoreIsConfigured = ignoreIsConfigured;
        }

        public ProductDto ProductDto { get; set; }

        public GetProductSettingsResult GetProductSettingsResult { get; set; }

        /// <summary>
        /// Passed through unchanged; this class gives it no meaning of its own.
        /// </summary>
        public bool IgnoreIsConfigured { get; set; }
    }
}
