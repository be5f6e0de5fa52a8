/*
 * Category search output: a count and the category rows; Categories has no initializer and starts
 * null.
 */
namespace Jalnotec.Core.Plugins.Search;

using System.Collections.Generic;
using Jalnotec.Core.Plugins.Search.Dtos;

public class CategorySearchResult
{
  public int Count { get; set; }

  public IEnumerable<CategorySearchResultDto> Categories { get; set; }
}
