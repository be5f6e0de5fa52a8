namespace Jalnotec.Core.Plugins.Search.Dtos;

using System;

/// <summary>
/// One facet value (a brand, a product line, a category, a letter) with its hit count; Selected
/// marks the values the search was filtered by.
/// </summary>
public class GenericFacetDto
{
  public Guid Id { get; set; }

  public string Name { get; set; }

  public int Count { get; set; }

  public int SortOrder { get; set; }

  public bool Selected { get; set; }
}
