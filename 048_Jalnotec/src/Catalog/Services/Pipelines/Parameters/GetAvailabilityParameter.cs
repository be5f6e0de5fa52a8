/*
 * Bundles one product, its product settings and an available quantity as input for an availability
 * step. The Obsolete attribute points callers to PopulateAvailabilities with
 * PopulateAvailabilitiesParameter.
 */
using Jalnotec.Catalog.Services.Parameters;
using Jalnotec.Catalog.Services.Results;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Data.Entities;

namespace Jalnotec.Catalog.Services.Pipelines.Parameters
{
    [System.Obsolete("Use PopulateAvailabilities(PopulateAvailabilitiesParameter) instead.")]
    public class GetAvailabilityParameter : PipeParameterBase
    {
        public GetAvailabilityParameter(Product product, GetProductSettingsResult getProductSettingsResult, decimal availableQty)
        {
            this.Product = product;
            this.GetProductSettingsResult = getProductSettingsResult;
            this.AvailableQty = availableQty;
        }

        public Product Product { get; set; }

        public GetProductSettingsResult GetProductSettingsResult { get; set; }

        /// <summary>
        /// Nullable, so null can stand apart from an explicit true or false; the constructor leaves
        /// it null.
        /// </summary>
        public bool? CanConfigure { get; set; }

        public decimal AvailableQty { get; set; }

        public GetProductAvailabilityParameter GetProductAvailabilityParameter { get; set; }
    }
}
