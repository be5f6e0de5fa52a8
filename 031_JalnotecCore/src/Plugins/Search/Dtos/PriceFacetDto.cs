/*
 * Carries one price band of a facet: its bounds, count and whether it is selected.
 */
namespace Jalnotec.Core.Plugins.Search.Dtos
{
    public class PriceFacetDto
    {
        public int Id { get; set; }

        public decimal MinimumAmount { get; set; }

        public decimal MaximumAmount { get; set; }

        public int Count { get; set; }

        public bool Selected { get; set; }
    }
}
