/*
 * Holds a content search's hit count and its results, which start as an empty list.
 */
using System.Collections.Generic;
using Jalnotec.Core.Plugins.Search.Dtos;

namespace Jalnotec.Core.Plugins.Search
{
    public class ContentSearchResult
    {
        public long Hits { get; set; }

        public IEnumerable<ContentSearchResultDto> ContentResults { get; set; } = new List<ContentSearchResultDto>();
    }
}
