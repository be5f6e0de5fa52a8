/*
 * Brand search output: a count and the brand rows, whose list starts empty so callers can
 * enumerate it without a null check.
 */
namespace Jalnotec.Core.Plugins.Search;

using System.Collections.Generic;
using Jalnotec.Core.Plugins.Search.Dtos;
using Jalnotec.Core.Services;

public class BrandSearchResult : ResultBase
{
  public int Count { get; set; }

  public IEnumerable<BrandSearchResultDto> Brands { get; set; } = new List<BrandSearchResultDto>();
}
