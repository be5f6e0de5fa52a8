/*
 * Carries a product search's answer: the original and corrected query, an autocorrect suggestion,
 * category, attribute and price facets, sort options, count, sort order, products and did-you-mean
 * suggestions.
 */
using Jalnotec.Core.Plugins.Search.Dtos;
using System.Collections.Generic;
using Jalnotec.Core.Interfaces.Data;

namespace Jalnotec.Core.Plugins.Search
{
    public class ProductSearchResult : IProductSearchResult
    {
        public virtual string OriginalQuery { get; set; }

        public virtual string CorrectedQuery { get; set; }

        public virtual SuggestionDto AutoCorrectSuggestion { get; set; }

        public virtual List<CategoryFacetDto> CategoryDtos { get; set; }

        public virtual List<AttributeTypeFacetDto> AttributeTypeDtos { get; set; }

        public virtual PriceRangeDto PriceRangeDto { get; set; }

        public virtual List<SortOrderDto> SortOptions { get; set; }

        public virtual int Count { get; set; }

        public virtual string SortOrder { get; set; }

        /// <summary>
        /// Products and DidYouMeanSuggestions start as empty lists; the other lists stay null
        /// unless set.
        /// </summary>
        public virtual List<ProductSearchResultDto> Products { get; set; } = new List<ProductSearchResultDto>();

        public virtual List<SuggestionDto> DidYouMeanSuggestions { get; set; } = new List<SuggestionDto>();
    }
}
