/*
 * Holds a category search's hit count and the matched categories, which stay null unless set.
 */
using System.Collections.Generic;
using Jalnotec.Core.Plugins.Search.Dtos;

namespace Jalnotec.Core.Plugins.Search
{
    public class CategorySearchResult
    {
        public long Hits { get; set; }

        public IEnumerable<CategorySearchResultDto> Categories { get; set; }
    }
}
