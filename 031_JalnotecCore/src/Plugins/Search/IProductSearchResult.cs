/*
 * Contract for one product search response: the query as entered and as corrected, auto-correct
 * and did-you-mean suggestions, the matched products with category, attribute-type and price-range
 * facets, the available sort options with the chosen sort order, and a count.
 */
using System;
using System.Collections.Generic;
using Jalnotec.Core.Plugins.Search.Dtos;

namespace Jalnotec.Core.Plugins.Search
{
    public interface IProductSearchResult
    {
        String OriginalQuery { set; get; }

        String CorrectedQuery { set; get; }

        SuggestionDto AutoCorrectSuggestion { set; get; }

        List<ProductSearchResultDto> Products { set; get; }

        List<CategoryFacetDto> CategoryDtos { set; get; }

        List<AttributeTypeFacetDto> AttributeTypeDtos { set; get; }

        List<SuggestionDto> DidYouMeanSuggestions { set; get; }

        List<SortOrderDto> SortOptions { set; get; }

        int Count { set; get; }

        string SortOrder { set; get; }

        PriceRangeDto PriceRangeDto { set; get; }
    }
}
