/*
 * Shared state passed along the content-search pipes. Early pipes set the index type, client,
 * query builder and mapper, and later ones set the raw response and the mapped DTOs.
 */
namespace Jalnotec.Search.ElasticsearchNext.DocumentTypes.Content.Query.Pipelines.Results
{
    using System;
    using System.Collections.Generic;

    using Jalnotec.Core.Plugins.Pipelines;
    using Jalnotec.Core.Plugins.Search.Dtos;
    using Jalnotec.Search.Shared;
    using Jalnotec.Search.Shared.DocumentTypes.Content;

    public class RunElasticsearchContentSearchResult : PipeResultBase
    {
        public Type IndexType { get; set; }

        public IElasticsearchClient SearchClient { get; set; }

        public IElasticsearchQueryBuilder SearchQueryBuilder { get; set; }

        public IElasticsearchContentMapper SearchContentMapper { get; set; }

        public ISearchResponse<ISearchContentObject> SearchResponse { get; set; }

        /// <summary>
        /// Starts as an empty list, so callers see no results rather than null when no pipe assigns
        /// it.
        /// </summary>
        public IEnumerable<ContentSearchResultDto> ContentSearchResults { get; set; } = new List<ContentSearchResultDto>();
    }
}
