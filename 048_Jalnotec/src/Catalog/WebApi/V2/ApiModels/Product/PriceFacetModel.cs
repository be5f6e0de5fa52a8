/*
 * Carries one price band of a search facet to the v2 API: its bounds, how many products fall in it
 * and whether it is selected, copied as they are from PriceFacetDto.
 */
namespace Jalnotec.Catalog.WebApi.V2.ApiModels.Product
{
    using Jalnotec.Core.Plugins.Search.Dtos;

    /// <summary>
    /// One price band of the price range facet, copied from its DTO.
    /// </summary>
    public class PriceFacetModel
    {
        public PriceFacetModel()
        {
        }

        /// <summary>
        /// A null priceFacet throws NullReferenceException on the first assignment; the amounts are
        /// copied as they are, with no rounding.
        /// </summary>
        public PriceFacetModel(PriceFacetDto priceFacet)
        {
            this.Id = priceFacet.Id;
            this.MinimumAmount = priceFacet.MinimumAmount;
            this.MaximumAmount = priceFacet.MaximumAmount;
            this.Count = priceFacet.Count;
            this.Selected = priceFacet.Selected;
        }

        public int Id { get; set; }

        public decimal MinimumAmount { get; set; }

        public decimal MaximumAmount { get; set; }

        public int Count { get; set; }

        public bool Selected { get; set; }
    }
}
