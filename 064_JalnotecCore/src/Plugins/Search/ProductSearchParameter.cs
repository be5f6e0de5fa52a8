/*
 * Inputs for a product search: free-text criteria, filters by category, product ids, names, ERP
 * numbers, brands, product lines, attribute values and price, paging and sort settings, and flags
 * for facets, suggestions, subcategories, stock, purchase history and score explanations.
 */
namespace Jalnotec.Core.Plugins.Search;

using System;
using System.Collections.Generic;
using Jalnotec.Core.Services;

public class ProductSearchParameter : ParameterBase
{
  public string SearchCriteria { get; set; }

  public Guid? CategoryId { get; set; }

  public ICollection<Guid> ProductIds { get; set; }

  public ICollection<string> ProductNames { get; set; }

  public ICollection<string> ProductErpNumbers { get; set; }

  public ICollection<Guid> BrandIds { get; set; }

  public ICollection<Guid> ProductLineIds { get; set; }

  public List<string> AttributeValueIds { get; set; }

  /// <summary>
  /// Marked obsolete, with its message pointing callers to Page instead.
  /// </summary>
  [Obsolete("Use Page instead.")]
  public int StartRow { get; set; }

  public int Page { get; set; }

  public int PageSize { get; set; }

  public string SortBy { get; set; }

  public decimal? MinimumPrice { get; set; }

  public decimal? MaximumPrice { get; set; }

  public List<int> PriceFilters { get; set; }

  public Guid? WebSiteId { get; set; }

  public bool DoFacetedSearches { get; set; }

  public List<Guid> AllowedProductIds { get; set; }

  public int? MaxHits { get; set; }

  public string SearchWithin { get; set; }

  public bool GetAllAttributeFacets { get; set; }

  /// <summary>
  /// The only flag here that starts true; every other bool starts false, and collections and
  /// nullable values start null.
  /// </summary>
  public bool IncludeSuggestions { get; set; } = true;

  public bool IncludeSubcategories { get; set; }

  public bool PreviouslyPurchasedProducts { get; set; }

  public bool StockedItemsOnly { get; set; }

  public bool AllowSortByRealTimePrice { get; set; }

  public bool IncludeProductsWithoutCategory { get; set; }

  public bool GetScoreExplanation { get; set; }

  public string UrlSegment { get; set; }

  public bool IsSitemapSearch { get; set; }

  /// <summary>
  /// Maps each Guid key to a set of Guids, so a key can hold many ids with no duplicates among
  /// them.
  /// </summary>
  public Dictionary<Guid, HashSet<Guid>> VariantProductIds { get; set; }

  public bool Relevancy { get; set; }
}
