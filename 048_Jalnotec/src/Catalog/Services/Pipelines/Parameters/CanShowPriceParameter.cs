/*
 * Input for CanShowPrice: a Product entity and product settings from the constructor, plus an
 * optional CanConfigure value.
 */
using Jalnotec.Catalog.Services.Results;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Data.Entities;

namespace Jalnotec.Catalog.Services.Pipelines.Parameters
{
    public class CanShowPriceParameter : PipeParameterBase
    {
        public CanShowPriceParameter(Product product, GetProductSettingsResult getProductSettingsResult)
        {
            this.Product = product;
            this.GetProductSettingsResult = getProductSettingsResult;
        }

        public Product Product { get; set; }

        public GetProductSettingsResult GetProductSettingsResult { get; set; }

        /// <summary>
        /// Nullable and not set by the constructor, so it stays null until assigned, which keeps an
        /// unset value apart from an explicit false.
        /// </summary>
        public bool? CanConfigure { get; set; }
    }
}
