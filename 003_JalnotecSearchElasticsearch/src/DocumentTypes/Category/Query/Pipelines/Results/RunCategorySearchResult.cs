/*
 * Holds the mutable state that the category search pipes pass along. Each pipe fills some
 * properties and later pipes read them, from the settings and field names through the built
 * queries and descriptor to the raw response and the final CategorySearchResult.
 */
using System.Collections.Generic;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Data.Entities;
using Jalnotec.Core.Context;
using Jalnotec.Core.Plugins.Search;
using Jalnotec.Core.SystemSetting.Groups.Search;
using Jalnotec.Search.Elasticsearch.SystemSettings;
using Nest;

namespace Jalnotec.Search.Elasticsearch.DocumentTypes.Category.Query.Pipelines.Results
{
    public class RunCategorySearchResult : PipeResultBase
    {
        public int StartRow { get; set; }
        public int PageSize { get; set; }
        /// <summary>
        /// The collection properties start empty so pipes can add to them, or call Any on them,
        /// without a null check.
        /// </summary>
        public List<string> CategorySearchFields { get; set; } = new List<string>();
        public List<string> DisallowedCategories { get; set; } = new List<string>();
        public List<QueryContainer> AllQueries { get; set; } = new List<QueryContainer>();
        public List<QueryContainer> AllFilters { get; set; } = new List<QueryContainer>();
        public SearchGeneralSettings SearchGeneralSettings { get; set; }
        public FuzzySearchSettings FuzzySearchSettings { get; set; }
        public ISiteContext SiteContext { get; set; }
        public IElasticsearchIndex ElasticsearchIndex { get; set; }
        public IElasticsearchQueryBuilder ElasticsearchQueryBuilder { get; set; }
        public QueryContainer CombinedQuery { get; set; }
        public QueryContainer CombinedFilter { get; set; }
        /// <summary>
        /// Starts as an empty descriptor, but ApplyQueryAndFilter replaces it before paging and
        /// sorting are chained on.
        /// </summary>
        public SearchDescriptor<ElasticsearchCategory> SearchDescriptor { get; set; } = new SearchDescriptor<ElasticsearchCategory>();
        public ISearchResponse<ElasticsearchCategory> SearchResponse { get; set; }
        public CategorySearchResult CategorySearchResult { get; set; }
    }
}
