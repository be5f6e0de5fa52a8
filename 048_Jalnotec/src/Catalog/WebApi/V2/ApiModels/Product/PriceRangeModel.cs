/*
 * Copies a price range DTO into an API model: its bounds, count and optional price facets.
 */
namespace Jalnotec.Catalog.WebApi.V2.ApiModels.Product
{
    using System.Collections.Generic;
    using System.Linq;
    using Jalnotec.Core.Plugins.Search.Dtos;
    using Newtonsoft.Json;

    public class PriceRangeModel
    {
        public PriceRangeModel()
        {
        }

        public PriceRangeModel(PriceRangeDto priceRangeDto)
        {
            this.MinimumPrice = priceRangeDto.MinimumPrice;
            this.MaximumPrice = priceRangeDto.MaximumPrice;
            this.Count = priceRangeDto.Count;
            // Null and empty facet lists both become null, which Newtonsoft then omits from the
            // JSON. Otherwise each facet is converted by PriceFacetModel.
            this.PriceFacets = priceRangeDto.PriceFacets?.Any() == true ? priceRangeDto.PriceFacets.Select(o => new PriceFacetModel(o)).ToArray() : null;
        }

        public decimal MinimumPrice { get; set; }

        public decimal MaximumPrice { get; set; }

        public int Count { get; set; }

        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Ignore)]
        public ICollection<PriceFacetModel> PriceFacets { get; set; }
    }
}
