/*
 * Holds a price range's bounds and count, plus its price facets, which stay null unless set.
 */
using System.Collections.Generic;

namespace Jalnotec.Core.Plugins.Search.Dtos
{
    public class PriceRangeDto
    {
        public decimal MinimumPrice { get; set; }

        public decimal MaximumPrice { get; set; }

        public int Count { get; set; }

        public List<PriceFacetDto> PriceFacets { get; set; }
    }
}
