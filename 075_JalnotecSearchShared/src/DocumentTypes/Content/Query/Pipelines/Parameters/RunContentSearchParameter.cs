/*
 * Carries what the RunContentSearch pipes need: the index type, the search client, the query
 * builder, the mapper from hits to result DTOs, the query text and the page size. PerformSearch
 * runs the request through SearchClient and SearchQueryBuilder, and the response pipes map hits
 * through SearchContentMapper.
 */
using System;
using Jalnotec.Core.Plugins.Pipelines;

namespace Jalnotec.Search.Shared.DocumentTypes.Content.Query.Pipelines.Parameters
{
    public class RunContentSearchParameter : PipeParameterBase
    {
        public RunContentSearchParameter(
            Type indexType,
            ISearchClient searchClient,
            ISearchQueryBuilder searchQueryBuilder,
            ISearchContentMapper searchContentMapper,
            string query,
            int pageSize
        )
        {
            IndexType = indexType;
            SearchClient = searchClient;
            SearchQueryBuilder = searchQueryBuilder;
            SearchContentMapper = searchContentMapper;
            Query = query;
            PageSize = pageSize;
        }

        /// <summary>
        /// Passed unchanged to SearchClient.SearchAsync in PerformSearch.
        /// </summary>
        public Type IndexType { get; set; }

        public ISearchClient SearchClient { get; set; }

        public ISearchQueryBuilder SearchQueryBuilder { get; set; }

        public ISearchContentMapper SearchContentMapper { get; set; }

        public string Query { get; set; }

        public int PageSize { get; set; }
    }
}
