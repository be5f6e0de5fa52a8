/*
 * Holds the state shared by the content search pipes. ValidatePageSize sets PageSize, FormQuery
 * and FormFilter set Query and Filter, and PerformSearch sets SearchResponse.
 * ProcessSearchResponse sets ContentSearchResults, which starts as an empty list.
 */
using System.Collections.Generic;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Core.Plugins.Search.Dtos;
using Nest;

namespace Jalnotec.Search.Elasticsearch.DocumentTypes.Content.Query.Pipelines.Results
{
    public class RunContentSearchResult : PipeResultBase
    {
        public int PageSize { get; set; }

        public QueryContainer Query { get; set; }

        public QueryContainer Filter { get; set; }

        public ISearchResponse<ElasticsearchContent> SearchResponse { get; set; }

        public IEnumerable<ContentSearchResultDto> ContentSearchResults { get; set; } = new List<ContentSearchResultDto>();
    }
}
