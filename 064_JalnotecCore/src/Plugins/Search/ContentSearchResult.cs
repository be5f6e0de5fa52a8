/*
 * Content search output: a hit count stored as a long, and the content rows, whose list starts
 * empty.
 */
namespace Jalnotec.Core.Plugins.Search;

using System.Collections.Generic;
using Jalnotec.Core.Plugins.Search.Dtos;

public class ContentSearchResult
{
  public long Hits { get; set; }

  public IEnumerable<ContentSearchResultDto> ContentResults { get; set; } = new List<ContentSearchResultDto>();
}
