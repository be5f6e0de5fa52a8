/*
 * Mutable state shared by the Hawksearch content pipes. The initializer fills the first four
 * properties and RunSharedContentSearch fills the last two.
 */
using System;
using System.Collections.Generic;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Core.Plugins.Search.Dtos;
using Jalnotec.Search.Shared;
using Jalnotec.Search.Shared.DocumentTypes.Content;

namespace Jalnotec.Search.Hawksearch.DocumentTypes.Content.Query.Pipelines.Results
{
    public class RunHawksearchContentSearchResult : PipeResultBase
    {
        public Type IndexType { get; set; }
        public IHawksearchClient SearchClient { get; set; }
        public IHawksearchQueryBuilder SearchQueryBuilder { get; set; }
        public IHawksearchContentMapper SearchContentMapper { get; set; }

        public ISearchResponse<ISearchContentObject> SearchResponse { get; set; }

        /// <summary>
        /// Starts as an empty list, so readers get no results instead of null if no pipe sets it.
        /// </summary>
        public IEnumerable<ContentSearchResultDto> ContentSearchResults { get; set; } = new List<ContentSearchResultDto>();
    }
}
