/*
 * Facet search output, holding a list of generic facets that starts empty.
 */
namespace Jalnotec.Core.Plugins.Search;

using System.Collections.Generic;
using Jalnotec.Core.Plugins.Search.Dtos;

public class ProductFacetSearchResult
{
  public List<GenericFacetDto> Facets { get; set; } = new();
}
