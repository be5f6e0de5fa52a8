/*
 * Product search output: the original and corrected query, an auto-correct suggestion, product
 * rows, category, brand, product line and attribute facets, paging values, sort options, page size
 * choices, a price range, the total count and did-you-mean suggestions. Every member is virtual,
 * so a subclass can override any of them.
 */
namespace Jalnotec.Core.Plugins.Search;

using System.Collections.Generic;
using Jalnotec.Core.Plugins.Search.Dtos;
using Jalnotec.Core.Services;

public class ProductSearchResult : ResultBase, IProductSearchResult
{
  public virtual string OriginalQuery { get; set; }

  public virtual string CorrectedQuery { get; set; }

  public virtual SuggestionDto AutoCorrectSuggestion { get; set; }

  public virtual List<ProductSearchResultDto> Products { get; set; } = new();

  public virtual List<CategoryFacetDto> CategoryDtos { get; set; } = new();

  public virtual List<GenericFacetDto> BrandDtos { get; set; } = new();

  public virtual List<GenericFacetDto> ProductLineDtos { get; set; } = new();

  public virtual List<AttributeTypeFacetDto> AttributeTypeDtos { get; set; } = new();

  /// <summary>
  /// Unlike the facet and product lists, this has no initializer and stays null until set.
  /// </summary>
  public virtual List<SortOrderDto> SortOptions { get; set; }

  public virtual int Page { get; set; }

  public virtual int PageSize { get; set; }

  public virtual int DefaultPageSize { get; set; }

  public virtual int NoOfPages { get; set; }

  /// <summary>
  /// Also has no initializer, so it stays null until set; PriceRangeDto below starts as an empty
  /// instance.
  /// </summary>
  public virtual List<PageSizeDto> PageSizeOptions { get; set; }

  public virtual PriceRangeDto PriceRangeDto { get; set; } = new();

  public virtual int Count { get; set; }

  public virtual string SortOrder { get; set; }

  public virtual List<SuggestionDto> DidYouMeanSuggestions { get; set; } = new();
}
