/*
 * Price facet summary: the lowest and highest price, a count, and the price facets, whose list
 * starts empty.
 */
namespace Jalnotec.Core.Plugins.Search.Dtos;

using System.Collections.Generic;

public class PriceRangeDto
{
  public decimal MinimumPrice { get; set; }

  public decimal MaximumPrice { get; set; }

  public int Count { get; set; }

  public List<PriceFacetDto> PriceFacets { get; set; } = new();
}
